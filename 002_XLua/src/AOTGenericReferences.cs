/*
 * Holds an empty list of assembly names and an empty method.
 */
using System.Collections.Generic;
using UnityEngine;

public class AOTGenericReferences : MonoBehaviour
{
    public static readonly IReadOnlyList<string> PatchedAOTAssemblyList = new List<string>
    {

    };
    public void RefMethods()
    {
    }
}
