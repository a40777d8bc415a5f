/*
 * Declares a sealed attribute whose constructor takes a Type and keeps nothing, so applying it
 * only marks the target.
 */
using System;

public sealed class MonoPInvokeCallbackAttribute : Attribute
{
    public MonoPInvokeCallbackAttribute(Type type) { }
}
