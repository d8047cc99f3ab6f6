/*
 * Serializable enum naming eight element kinds, from numbers and text to vectors, rotations and
 * colors.
 */
using UnityEngine;
using System;


[System.Serializable]
public enum ArrayType
{
    Float,
    Int32,
    Bool,
    String,
    Vector2,
    Vector3,
    Quaternion,
    Color
}
