// A stand-in for the dotNetProtector runtime (PvLogiciels), the loader of the obfuscator that a
// protected program starts first. This build is not protected, so there is nothing to unpack and
// ExeInit does nothing.
using System;

namespace PvLogiciels.dotNetProtector
{
    public static class Runtime
    {
        public static void ExeInit(Type protectedCode, IntPtr key, int options)
        {
        }
    }
}
