/*
 * Return a copy of the Vector2 with one coordinate replaced, so (1, 2).WithX(5) gives (5, 2).
 */
using UnityEngine;

namespace Aldalix
{
    public static class VectorExtensions
    {
        public static Vector2 WithX(this Vector2 vector, float x) => new Vector2(x, vector.y);

        public static Vector2 WithY(this Vector2 vector, float y) => new Vector2(vector.x, y);
    }
}
