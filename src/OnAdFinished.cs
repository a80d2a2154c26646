/*
 * Callback invoked when an ad finishes, passing whether it succeeded as a bool.
 */
using UnityEngine;

public delegate void OnAdFinished(bool success);
