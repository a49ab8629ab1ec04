using System;

/// <summary>
/// The JNI entry for a Java method that takes an object reference, a boolean and returns no value.
/// </summary>
internal delegate void _JniMarshal_PPLZ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, bool p1);
