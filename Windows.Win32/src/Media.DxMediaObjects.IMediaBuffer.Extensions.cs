/*
 * Extension methods on IMediaBuffer that expose GetBufferAndLength with managed out parameters,
 * plus a parameterless form that passes null for both outputs.
 */
namespace Windows.Win32;

            /// <summary>Contains extension methods for <see cref="Windows.Win32.Media.DxMediaObjects.IMediaBuffer"/>.</summary>
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.275+02bc0c298e.RR")]
            public static unsafe class Media_DxMediaObjects_IMediaBuffer_Extensions
            {
                /// <summary>A type-safe wrapper for <see href="https://learn.microsoft.com/windows/win32/api/mediaobj/nf-mediaobj-imediabuffer-getbufferandlength">IMediaBuffer::GetBufferAndLength</see>.</summary>
                public static void GetBufferAndLength(this global::Windows.Win32.Media.DxMediaObjects.IMediaBuffer @this, out byte* ppBuffer, out uint pcbLength)
                {
                    // The length is pinned so the callee can write the byte count straight into
                    // pcbLength.
                    fixed (uint* _pcbLength = &pcbLength)
                    {
                        // ppBuffer is itself a pointer, so pinning it yields a byte**. The callee
                        // stores the buffer address through it into the caller's out variable.
                        fixed (byte** _ppBuffer = &ppBuffer)
                        {
                            @this.GetBufferAndLength(_ppBuffer, _pcbLength);
                        }
                    }
                }


                /// <summary>A type-safe wrapper for <see href="https://learn.microsoft.com/windows/win32/api/mediaobj/nf-mediaobj-imediabuffer-getbufferandlength">IMediaBuffer::GetBufferAndLength</see>.</summary>
                public static void GetBufferAndLength(this global::Windows.Win32.Media.DxMediaObjects.IMediaBuffer @this)
                {
                    // With null for both outputs, neither the buffer address nor the length is
                    // returned to the caller.
                    @this.GetBufferAndLength(null, null);
                }
            }
