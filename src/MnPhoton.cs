/*
 * Declares a singleton component that has no members of its own.
 */
using System.Security.Cryptography;
using UnityEngine;

public class MnPhoton : Singleton<MnPhoton>
{
}
