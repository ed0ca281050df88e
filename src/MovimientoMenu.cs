using UnityEngine;

/// <summary>
/// Caches the object's Animator in Awake, then sets its integer parameter estadoAnimacion to one
/// once in Start.
/// </summary>
public class MovimientoMenu : MonoBehaviour
{
    private Animator animator;
    private void Awake()
    {
        animator = GetComponent<Animator>();
    }
    private void Start()
    {
        // Unity runs Awake before Start, so animator is already assigned here.
        animator.SetInteger("estadoAnimacion", 1);
    }
    private void Update()
    {
    }
}
