/*
 * Holds the clock window's display settings and saves them as an XML file under the user's local
 * application data folder. The constructor sets the default file path. ReadConfigFile scans for
 * the root element named by GetRootName. It then passes each element to ReadXmlNodeAttr for the
 * Position coordinates and to ReadXmlNode for single text values, which
 * SetXmlElementValueToPropaty parses. WriteToConfigFile emits the same FclockElements names, so a
 * file it writes reads back into the same values. CopyTo and CompareTo copy and test all eleven
 * settings, including the file path.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;


namespace Ralvanex.Product.Fclock
{
    public class ClockInfo
    {

        public const string ProductName = "Fclock";
        public const string ProductTitle = "F Clock";
        public const string AssemblyName = "Fclock";
        /// <summary>
        /// Used as the initial LaunchAppPath, and it stays in effect when a config file supplies no
        /// non-empty LaunchAppPath text.
        /// </summary>
        public const string DefaultLaunchAppPath = @"http://www.ralvanex.example/";

        /// <summary>
        /// Builds the config path
        /// LocalApplicationData\Ralvanex\&lt;ProductName&gt;\Application.config and creates the
        /// folder if needed; a failure to create it propagates to the caller.
        /// </summary>
        public ClockInfo()
        {
            string path = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            path = System.IO.Path.Combine(path, "Ralvanex");
            path = System.IO.Path.Combine(path, Application.ProductName);
            if (!System.IO.Directory.Exists(path))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(path);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            // Only the path is stored here; no file is created until WriteToConfigFile runs.
            configFilePath = System.IO.Path.Combine(path, "Application.config");
        }
        public bool PositionLocked
        {
            get { return positionLocked; }
            set { positionLocked = value; }
        }
        public byte Opacity
        {
            get { return opacity; }
            set { opacity = value; }
        }
        public bool UseOpacity
        {
            get { return useOpacity; }
            set { useOpacity = value; }
        }
        public Point Position
        {
            get { return position; }
            set { position = value; }
        }
        public bool TopMost
        {
            get { return topMost; }
            set { topMost = value; }
        }
        public bool ForceTopMost
        {
            get { return forceTopMost; }
            set { forceTopMost = value; }
        }
        public bool EventTransparent
        {
            get { return eventTransparent; }
            set { eventTransparent = value; }
        }
        public bool ShowLogo
        {
            get { return showLogo; }
            set { showLogo = value; }
        }
        public bool ShowDate
        {
            get { return showDate; }
            set { showDate = value; }
        }
        /// <summary>
        /// Changing this redirects the parameterless ReadConfigFile and WriteToConfigFile
        /// overloads, which both pass this path on.
        /// </summary>
        public string ConfigFilePath
        {
            get { return configFilePath; }
            set { configFilePath = value; }
        }
        public string LaunchAppPath
        {
            get { return launchAppPath; }
            set { launchAppPath = value; }
        }

        private string launchAppPath = DefaultLaunchAppPath;
        /// <summary>
        /// The default 127 lies within the byte range 0 to 255. It is written and parsed as a
        /// decimal byte, so a file value outside that range fails to parse and leaves this
        /// unchanged.
        /// </summary>
        private byte opacity = 127;
        private bool positionLocked = false;
        private bool useOpacity = false;
        private Point position = Point.Empty;
        private bool topMost = true;
        private bool forceTopMost = true;
        private bool eventTransparent;
        private string configFilePath = string.Empty;
        private bool showLogo  = true;
        private bool showDate;


        public bool ReadConfigFile()
        {
            return ReadConfigFile(configFilePath);
        }
        public bool ReadConfigFile(string cfgPath)
        {
            // A missing file returns false and leaves every setting at its current value, so
            // callers keep the defaults.
            if (!System.IO.File.Exists(cfgPath))
                return false;

            System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
            settings.IgnoreComments = true;
            settings.IgnoreWhitespace = true;

            System.Xml.XmlReader xml = null;
            try
            {
                xml = System.Xml.XmlReader.Create(cfgPath, settings);
                // The first pass skips the declaration and any other node until one whose local
                // name equals the root name. If none matches, the reader is exhausted, the second
                // loop does nothing, and the method still returns true with no setting changed.
                while (xml.Read())
                {
                    if (String.Compare(xml.LocalName, FclockElements.GetRootName()) == 0)
                        break;
                    continue;
                }

                // The second pass visits every element below the root. Attributes are read before
                // ReadXmlNode because that call may move the reader onto the element's text, where
                // the attributes are no longer available.
                while (xml.Read())
                {
                    if (xml.NodeType == System.Xml.XmlNodeType.Element)
                    {
                        if (xml.HasAttributes)
                            this.ReadXmlNodeAttr(xml);

                        this.ReadXmlNode(xml);
                    }
                }
            }
            catch
            {
                // Any parse or I/O exception yields false, but settings assigned before the
                // exception keep their new values.
                return false;
            }
            finally
            {
                try
                {
                    // If XmlReader.Create threw, xml is still null here, and the resulting
                    // exception is absorbed by the empty catch.
                    xml.Close();
                }
                catch
                {
                }
            }
            return true;
        }

        private void ReadXmlNode(System.Xml.XmlReader xml)
        {
            // Elements with no content, such as a Position element carrying only X and Y
            // attributes, are skipped here; Position is read only by ReadXmlNodeAttr.
            if (xml.IsEmptyElement)
                return;

            switch (xml.LocalName)
            {
                case FclockElements.PositionLocked:
                    object pl = null;
                    // Each case starts with a null holder, which stays null when there is no text
                    // or it fails to parse, so the field keeps its previous value. For bool, any
                    // text produces a value: True in any letter case gives true, and anything
                    // else, e.g. yes, gives false.
                    this.SetXmlElementValueToPropaty(xml, ref pl, typeof(bool));
                    if (pl != null)
                        positionLocked = (bool)pl;
                    break;

                case FclockElements.UseOpacity:
                    object opa = null;
                    this.SetXmlElementValueToPropaty(xml, ref opa, typeof(bool));
                    if (opa != null)
                        useOpacity = (bool)opa;
                    break;

                case FclockElements.Opacity:
                    object op = null;
                    this.SetXmlElementValueToPropaty(xml, ref op, typeof(byte));
                    // For example, text 200 sets opacity to 200, while 256 or -1 fails
                    // byte.TryParse and leaves opacity unchanged.
                    if (op != null)
                        opacity = (byte)op;
                    break;
                case FclockElements.EventTransparent:
                    object et = null;
                    this.SetXmlElementValueToPropaty(xml, ref et, typeof(bool));
                    if (et != null)
                        eventTransparent = (bool)et;
                    break;
                case FclockElements.TopMost:
                    object topm = null;
                    this.SetXmlElementValueToPropaty(xml, ref topm, typeof(bool));
                    if (topm != null)
                        topMost = (bool)topm;
                    break;
                case FclockElements.ForceTopMost:
                    object fmost = null;
                    this.SetXmlElementValueToPropaty(xml, ref fmost, typeof(bool));
                    if (fmost != null)
                        forceTopMost = (bool)fmost;
                    break;
                case FclockElements.ShowLogo:
                    object showlogo = null;
                    this.SetXmlElementValueToPropaty(xml, ref showlogo, typeof(bool));
                    if (showlogo != null)
                        showLogo = (bool)showlogo;
                    break;
                case FclockElements.ShowDate:
                    object showdate = null;
                    this.SetXmlElementValueToPropaty(xml, ref showdate, typeof(bool));
                    if (showdate != null)
                        showDate = (bool)showdate;
                    break;
                case FclockElements.LaunchAppPath:
                    object launchPath = null;
                    this.SetXmlElementValueToPropaty(xml, ref launchPath, typeof(string));
                    // A null or empty result is ignored, so the current path, initially
                    // DefaultLaunchAppPath, is kept.
                    if (!string.IsNullOrEmpty(launchPath as string))
                        launchAppPath = (string)launchPath;
                    break;
                default:
                    break;
            }

        }
        private void ReadXmlNodeAttr(System.Xml.XmlReader xml)
        {
            switch (xml.LocalName)
            {
                case FclockElements.Position:
                    int x;
                    int y;
                    // TryParse sets its output to 0 on failure, so a missing or non-numeric X or Y
                    // attribute puts that coordinate at 0 rather than keeping the old position.
                    int.TryParse(xml.GetAttribute(FclockElements.X), out x);
                    int.TryParse(xml.GetAttribute(FclockElements.Y), out y);

                    position = new Point(x, y);
                    break;
                default:
                    break;
            }
        }
        private void SetXmlElementValueToPropaty(System.Xml.XmlReader xml, ref object propVal, System.Type type)
        {
            // Advances from the start element to its first child. For a value element that child
            // is the text node; for an element with no content it is the matching EndElement.
            if (xml.Read())
            {
                if (xml.NodeType == System.Xml.XmlNodeType.EndElement)
                    return;

                // 手動でのプログラムによる改変などが行われた場合
                if (xml.IsEmptyElement)
                    return;

                // Only text nodes produce a value; any other child node leaves propVal unchanged.
                if (xml.NodeType == System.Xml.XmlNodeType.Text)
                {
                    if (type == typeof(bool))
                    {
                        // The third argument makes the comparison case-insensitive, so true, True
                        // and TRUE all match bool.TrueString.
                        propVal = (String.Compare(xml.Value, bool.TrueString, true) == 0);
                    }
                    else if (type == typeof(string))
                    {
                        propVal = xml.Value;
                    }
                    else if (type == typeof(double))
                    {
                        double num;
                        if (double.TryParse(xml.Value, out num))
                            propVal = num;
                    }
                    else if (type == typeof(int))
                    {
                        int num;
                        if (int.TryParse(xml.Value, out num))
                            propVal = num;
                    }
                    else if (type == typeof(byte))
                    {
                        byte num;
                        if (byte.TryParse(xml.Value, out num))
                            propVal = num;
                    }
                }
            }
        }

        public bool WriteToConfigFile()
        {
            return WriteToConfigFile(configFilePath);
        }
        public bool WriteToConfigFile(string cfgPath)
        {
            System.Xml.XmlTextWriter xml = null;
            try
            {
                // XmlTextWriter opened on a path creates or overwrites the file at cfgPath.
                xml = new System.Xml.XmlTextWriter(cfgPath, Encoding.UTF8);
                xml.Formatting = System.Xml.Formatting.Indented;
                // Passing true adds standalone="yes" to the XML declaration.
                xml.WriteStartDocument(true);
                // This must match the name ReadConfigFile searches for; both sides take it from
                // GetRootName.
                xml.WriteStartElement(FclockElements.GetRootName());

                // ReadXmlNode has no case for Version, so this element is skipped when the file is
                // read back.
                xml.WriteElementString(FclockElements.Version, "1.0");
                // Position is stored as X and Y attributes on an element with no content, which
                // the reader picks up in ReadXmlNodeAttr.
                xml.WriteStartElement(FclockElements.Position);
                xml.WriteAttributeString(FclockElements.X, position.X.ToString());
                xml.WriteAttributeString(FclockElements.Y, position.Y.ToString());
                xml.WriteEndElement();
                // Booleans are lowercased, e.g. True becomes true. The reader compares
                // case-insensitively, so either form reads back.
                xml.WriteElementString(FclockElements.PositionLocked, positionLocked.ToString().ToLower());
                xml.WriteElementString(FclockElements.TopMost, topMost.ToString().ToLower());
                xml.WriteElementString(FclockElements.ForceTopMost, forceTopMost.ToString().ToLower());
                xml.WriteElementString(FclockElements.UseOpacity, useOpacity.ToString().ToLower());
                xml.WriteElementString(FclockElements.Opacity, opacity.ToString());
                xml.WriteElementString(FclockElements.EventTransparent, eventTransparent.ToString().ToLower());
                xml.WriteElementString(FclockElements.ShowLogo, showLogo.ToString().ToLower());
                xml.WriteElementString(FclockElements.ShowDate, showDate.ToString().ToLower());
                xml.WriteElementString(FclockElements.LaunchAppPath, launchAppPath);
                xml.WriteEndElement();
                xml.Flush();
            }
            catch
            {
                return false;
            }
            finally
            {
                try
                {
                    // If the XmlTextWriter constructor threw, xml is null here, and the empty
                    // catch absorbs the resulting exception.
                    xml.Close();
                }
                catch
                {
                }
            }

            return true;
        }

        /// <summary>
        /// Overwrites all eleven settings of cli, including ConfigFilePath, so cli's later
        /// parameterless reads and writes use this instance's file. A null target is ignored.
        /// </summary>
        public void CopyTo(ClockInfo cli)
        {
            if (cli == null)
                return;

            cli.ConfigFilePath = this.ConfigFilePath;
            cli.EventTransparent = this.EventTransparent;
            cli.PositionLocked = this.PositionLocked;
            cli.UseOpacity = this.UseOpacity;
            cli.Opacity = this.Opacity;
            cli.Position = new Point(this.Position.X, this.Position.Y);
            cli.ShowDate = this.ShowDate;
            cli.ShowLogo = this.ShowLogo;
            cli.TopMost = this.TopMost;
            cli.ForceTopMost = this.ForceTopMost;
            cli.LaunchAppPath = this.LaunchAppPath;
        }
        /// <summary>
        /// An equality test, not an ordering. It returns false for null or at the first differing
        /// setting, and true only when all eleven settings copied by CopyTo match. Strings are
        /// compared by value with !=.
        /// </summary>
        public bool CompareTo(ClockInfo cli)
        {
            if (cli == null)
                return false;

            if (cli.ConfigFilePath != this.ConfigFilePath)
                return false;
            if (cli.EventTransparent != this.EventTransparent)
                return false;
            if (cli.PositionLocked != this.PositionLocked)
                return false;
            if (cli.UseOpacity != this.UseOpacity)
                return false;
            if (cli.Opacity != this.Opacity)
                return false;
            if ((cli.Position.X != this.Position.X) || (cli.Position.Y != this.Position.Y))
                return false;
            if (cli.ShowDate != this.ShowDate)
                return false;
            if (cli.ShowLogo != this.ShowLogo)
                return false;
            if (cli.TopMost != this.TopMost)
                return false;
            if (cli.ForceTopMost != this.ForceTopMost)
                return false;
            if (cli.LaunchAppPath != this.LaunchAppPath)
                return false;

            return true;
        }

    }
    /// <summary>
    /// Element and attribute names shared by reading and writing, so changing a name here changes
    /// both sides of the file format.
    /// </summary>
    class FclockElements
    {
        public const string Version = "Version";
        public const string Position = "Position";
        public const string X = "X";
        public const string Y = "Y";
        public const string PositionLocked = "PositionLocked";
        public const string Opacity = "Opacity";
        public const string UseOpacity = "UseOpacity";
        public const string TopMost = "TopMost";
        public const string ForceTopMost = "ForceTopMost";
        public const string EventTransparent = "EventTransparent";
        public const string ShowLogo = "ShowLogo";
        public const string ShowDate = "ShowDate";
        public const string LaunchAppPath = "LaunchAppPath";

        /// <summary>
        /// The root is named after Application.ProductName, not the ProductName constant. Read and
        /// write therefore agree only while the running application reports the same product name
        /// as when the file was written.
        /// </summary>
        public static string GetRootName()
        {
            return Application.ProductName;
        }
    }
}
