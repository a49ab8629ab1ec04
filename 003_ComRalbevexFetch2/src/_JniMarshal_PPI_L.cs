using System;

/// <summary>
/// The JNI entry for a Java method that takes an int and returns an object reference.
/// </summary>
internal delegate IntPtr _JniMarshal_PPI_L (IntPtr jnienv, IntPtr klass, int p0);
