using System;

/// <summary>
/// The JNI entry for a Java method that takes an object reference, an object reference, an object reference and returns no value.
/// </summary>
internal delegate void _JniMarshal_PPLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
