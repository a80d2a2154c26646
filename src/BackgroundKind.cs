/*
 * Selects one of six numbered backgrounds, or None as the zero default.
 */
using UnityEngine;

public enum BackgroundKind {
	None,
	Background1,
	Background2,
	Background3,
	Background4,
	Background5,
	Background6,
}
