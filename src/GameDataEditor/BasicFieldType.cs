using System;

namespace GameDataEditor
{
    /// <summary>
    /// Basic field type matched in game data editor.
    /// </summary>
    [Flags]
    public enum BasicFieldType
    {
        /// <summary>
        /// Each type gets its own bit, so several can be OR-ed together; Undefined is 0 and matches
        /// no bit test.
        /// </summary>
        Undefined = 0,
        Bool      = 1 << 0,
        Int       = 1 << 1,
        Float     = 1 << 2,
        String    = 1 << 3,
        Vector2   = 1 << 4,
        Vector3   = 1 << 5,
        Vector4   = 1 << 6,
        /// <summary>
        /// Color is 1 &lt;&lt; 7 = 128, the highest bit used; a new type would take 1 &lt;&lt; 8.
        /// </summary>
        Color     = 1 << 7,
    }
}
