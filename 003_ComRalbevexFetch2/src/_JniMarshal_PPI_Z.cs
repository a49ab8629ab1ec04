using System;

/// <summary>
/// The JNI entry for a Java method that takes an int and returns a boolean.
/// </summary>
internal delegate bool _JniMarshal_PPI_Z (IntPtr jnienv, IntPtr klass, int p0);
