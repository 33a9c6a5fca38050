/*
 * Empty common base that lets AllianceWarStateManager handle the four phase objects as one type.
 */
using UnityEngine;

public class AllianceWarBaseState : MonoBehaviour
{
}
