using System;

namespace PFS
{
    /// <summary>
    /// A 2D vector in field units, used for player velocities and distances. A value type, so a
    /// player's velocity starts as the zero vector.
    /// </summary>
    [Serializable]
    public struct Vector2F
    {
        public float X;
        public float Y;

        public Vector2F(float x, float y)
        {
            X = x;
            Y = y;
        }

        public float GetLength()
        {
            return (float)Math.Sqrt(X * X + Y * Y);
        }

        /// <summary>
        /// Scales this vector to length 1; the zero vector stays zero.
        /// </summary>
        public void Normalize()
        {
            float length = GetLength();
            if (length > 0f)
            {
                X /= length;
                Y /= length;
            }
        }

        public static Vector2F operator +(Vector2F a, Vector2F b)
        {
            return new Vector2F(a.X + b.X, a.Y + b.Y);
        }

        public static Vector2F operator *(Vector2F v, float factor)
        {
            return new Vector2F(v.X * factor, v.Y * factor);
        }
    }
}
