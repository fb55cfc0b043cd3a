/*
 * Empty singleton component that adds no members of its own.
 */
using UnityEngine;

public class MnWindows : Singleton<MnWindows> { }
