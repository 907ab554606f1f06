/*
 * Gives typed access to the Watcher assembly's embedded bitmaps through one ResourceManager,
 * created on first use, over "Watcher.Properties.Resources". Each property looks up a resource
 * whose name equals the property name and casts the result to Bitmap. GetObject returns null for a
 * name it does not find, so such a property returns null. The state icons come in G, Y and R
 * triples for cpu, mem, sdcard and err, plus a two-state online pair. AlertDescriptor and the
 * status cards pick from these.
 */
namespace Watcher.Properties
{
    /// <summary>The Watch Dog's images (blank placeholders where the art is missing).</summary>
    internal class Resources
    {
        /// <summary>
        /// Kept after the first lookup and shared by every property below.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // No lock is taken: two threads reaching this at the same time may each build a
                // manager. The last one stored is kept, and both read the same resources.
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Watcher.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Each getter goes back to the manager on every call; nothing is cached at this level.
        /// </summary>
        internal static global::System.Drawing.Bitmap succes32
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("succes32"))); }
        }

        internal static global::System.Drawing.Bitmap alert32a
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("alert32a"))); }
        }

        /// <summary>
        /// The G, Y and R variants sit alongside each other so that code can pick one by state.
        /// AlertDescriptor maps the _OK, _Warning and _Alert suffixes onto them.
        /// </summary>
        internal static global::System.Drawing.Bitmap cpuG
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("cpuG"))); }
        }

        internal static global::System.Drawing.Bitmap cpuY
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("cpuY"))); }
        }

        internal static global::System.Drawing.Bitmap cpuR
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("cpuR"))); }
        }

        internal static global::System.Drawing.Bitmap memG
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("memG"))); }
        }

        internal static global::System.Drawing.Bitmap memY
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("memY"))); }
        }

        internal static global::System.Drawing.Bitmap memR
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("memR"))); }
        }

        internal static global::System.Drawing.Bitmap sdcardG
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("sdcardG"))); }
        }

        internal static global::System.Drawing.Bitmap sdcardY
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("sdcardY"))); }
        }

        internal static global::System.Drawing.Bitmap sdcardR
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("sdcardR"))); }
        }

        internal static global::System.Drawing.Bitmap errG
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("errG"))); }
        }

        internal static global::System.Drawing.Bitmap errY
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("errY"))); }
        }

        internal static global::System.Drawing.Bitmap errR
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("errR"))); }
        }

        /// <summary>
        /// The online icon has two states only, unlike the triples above.
        /// </summary>
        internal static global::System.Drawing.Bitmap onlineG32
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("onlineG32"))); }
        }

        internal static global::System.Drawing.Bitmap onlineR32
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("onlineR32"))); }
        }

        /// <summary>
        /// The property name starts with an underscore because a C# identifier cannot start with a
        /// digit, and the resource key uses the same spelling.
        /// </summary>
        internal static global::System.Drawing.Bitmap _1droida
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("_1droida"))); }
        }
    }
}
