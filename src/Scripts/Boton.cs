/*
 * Three button kinds with explicit values 0 through 2.
 */
using System;
using UnityEngine;

[Serializable]
public enum Boton
{
    menu = 0,
    repetir = 1,
    siguiente = 2
}
