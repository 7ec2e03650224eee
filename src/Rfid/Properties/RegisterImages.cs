// The images that the Register screen, a class from another version, names: blank placeholders.
namespace RFID.Properties
{
    /// <summary>
    /// Turns each named image into a typed static property: every getter asks the one shared
    /// ResourceManager for the object stored under its own name and casts the result to Bitmap.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Built on the first property read and reused for every later lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // ReferenceEquals tests for null without calling any == overload. There is no
                // lock, so two first reads on different threads may each build a manager before
                // one of them is kept.
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("RFID.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Back_w
        {
            // When the name is absent, GetObject returns null, so the property gives a null
            // Bitmap. A stored object of another type makes the cast throw InvalidCastException.
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Back_w"); }
        }

        internal static global::System.Drawing.Bitmap Card_b
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Card_b"); }
        }

        internal static global::System.Drawing.Bitmap Card_w
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Card_w"); }
        }

        internal static global::System.Drawing.Bitmap Closedeye_b
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Closedeye_b"); }
        }

        internal static global::System.Drawing.Bitmap Closedeye_w
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Closedeye_w"); }
        }

        /// <summary>
        /// The lookup key is the property name exactly as written, including the double and
        /// trailing underscores. ResourceManager compares names case-sensitively by default, so
        /// keys such as "building_b" and "Logo" must keep their case.
        /// </summary>
        internal static global::System.Drawing.Bitmap Cross__W_
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Cross__W_"); }
        }

        internal static global::System.Drawing.Bitmap Email_b
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Email_b"); }
        }

        internal static global::System.Drawing.Bitmap Email_w
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Email_w"); }
        }

        internal static global::System.Drawing.Bitmap Eye_b
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Eye_b"); }
        }

        internal static global::System.Drawing.Bitmap Eye_w
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Eye_w"); }
        }

        internal static global::System.Drawing.Bitmap Logo
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Logo"); }
        }

        internal static global::System.Drawing.Bitmap Plane_b
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Plane_b"); }
        }

        internal static global::System.Drawing.Bitmap Plane_w
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Plane_w"); }
        }

        internal static global::System.Drawing.Bitmap Star_b
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Star_b"); }
        }

        internal static global::System.Drawing.Bitmap Star_w
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Star_w"); }
        }

        internal static global::System.Drawing.Bitmap User2_b
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("User2_b"); }
        }

        /// <summary>
        /// Looks up its own key "User_w"; it does not pair with User2_b above.
        /// </summary>
        internal static global::System.Drawing.Bitmap User_w
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("User_w"); }
        }

        internal static global::System.Drawing.Bitmap building_b
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("building_b"); }
        }

        internal static global::System.Drawing.Bitmap building_w
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("building_w"); }
        }
    }
}
