/*
 * Distinguishes keyboard input from mobile input.
 */
using UnityEngine;

public enum InputType
{ 
    Keyboard, 
    Mobile
}
