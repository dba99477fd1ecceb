/*
 * Declares a MonoBehaviour subclass with no fields or engine callbacks.
 */
using UnityEngine;

public class doorOpenandClose : MonoBehaviour {
}
