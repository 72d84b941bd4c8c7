/*
 * Empty marker component; at most one can sit on a GameObject.
 */
using UnityEngine;

[DisallowMultipleComponent]  
public class UITemplate : MonoBehaviour
{
}
