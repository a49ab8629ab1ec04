using System;

/// <summary>
/// The JNI entry for a Java method that takes an object reference, an object reference and returns a boolean.
/// </summary>
internal delegate bool _JniMarshal_PPLL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
