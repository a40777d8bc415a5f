/*
 * Declares four PropertyAttribute subclasses in the post-processing namespace. Each one only
 * stores its constructor argument for the code that reads the attribute, and
 * TrackballGroupAttribute carries no data.
 */
using UnityEngine;

namespace UnityEngine.PostProcessing
{
    public sealed class GetSetAttribute : PropertyAttribute
    {
        public readonly string name;
        /// <summary>
        /// The one mutable field; nothing here sets it.
        /// </summary>
        public bool dirty;

        public GetSetAttribute(string name)
        {
            this.name = name;
        }
    }

    public sealed class MinAttribute : PropertyAttribute
    {
        /// <summary>
        /// The lower bound given when the attribute is applied.
        /// </summary>
        public readonly float min;

        public MinAttribute(float min)
        {
            this.min = min;
        }
    }

    public sealed class TrackballAttribute : PropertyAttribute
    {
        public readonly string method;

        public TrackballAttribute(string method)
        {
            this.method = method;
        }
    }

    public sealed class TrackballGroupAttribute : PropertyAttribute
    {
        public TrackballGroupAttribute()
        {
        }
    }
}
