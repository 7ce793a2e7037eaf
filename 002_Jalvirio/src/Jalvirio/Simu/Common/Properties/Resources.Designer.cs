namespace Jalvirio.Simu.Common.Properties {
    using System.Diagnostics;
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources {
        internal Resources() {
        }
        /// <summary>
        /// The shutter sound Snapshot plays, embedded as Jalvirio.Simu.Common.Resources.camera.wav.
        /// </summary>
        internal static System.IO.Stream camera {
            get {
                return typeof(Resources).Assembly.GetManifestResourceStream("Jalvirio.Simu.Common.Resources.camera.wav");
            }
        }
    }
}
