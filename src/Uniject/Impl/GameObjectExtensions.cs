/*
 * Adds a GetChildren extension that returns every descendant GameObject at any depth, dropping the
 * caller's own Transform, which GetComponentsInChildren also returns.
 */
namespace Uniject.Impl
{
    using UnityEngine;
    using System.Linq;

    public static class GameObjectExtensions
    {
        public static GameObject[] GetChildren(this GameObject self, bool includeInactive = false)
        {
            return self.GetComponentsInChildren<Transform>(includeInactive).Where(c=>c!=self.transform).Select(c=>c.gameObject).ToArray();
        }
    }
}
