/*
 * A component with no fields or methods; attaching it adds only its type.
 */
using UnityEngine;

public class SceneUI : MonoBehaviour
{
}
