/*
 * Holds a static entry point with an empty body and a coroutine that only yields once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class StandardMaterialChecker
{
    public static void CheckStandardMaterial(MonoBehaviour mb)
    {
    }

    static IEnumerator _DoCheckStandardMaterial()
    {
        yield return null;
    }
}
