/*
 * Names one of the Unity callbacks Update, LateUpdate or FixedUpdate.
 */
namespace FluffyUnderware.Curvy
{
    public enum CurvyUpdateMethod
    {
        Update,
        LateUpdate,
        FixedUpdate
    }
}
