namespace Windows.Win32;

        /// <summary>
        /// Holds span helpers for reading character data out of fixed-size buffers.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
        public static class InlineArrayIndexerExtensions
        {
            /// <summary>Returns the part of the span before the first null character, or the whole span if there is none.</summary>
            public static global::System.ReadOnlySpan<char> SliceAtNull(this global::System.ReadOnlySpan<char> value)
            {
                // With no null present, IndexOf returns -1 and the span comes back whole.
                int nullIndex = value.IndexOf('\0');
                // For "ab\0cd" the result is "ab". A leading null or an empty span gives an empty
                // result.
                return nullIndex < 0 ? value : value[..nullIndex];
            }
        }
