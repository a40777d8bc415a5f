/*
 * Serializable data for one particle effect entry: a title, a description, a weapon flag, the
 * effect object, and its position and rotation.
 */
using System;
using UnityEngine;

[Serializable]
public class ParticleExamples
{
    public string title;
    [TextArea]
    public string description;
    public bool isWeaponEffect;

    public GameObject particleSystemGO;
    public Vector3 particlePosition;
    public Vector3 particleRotation;
}
