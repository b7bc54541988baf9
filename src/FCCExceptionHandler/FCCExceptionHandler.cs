/*
 * Reads an encrypted XML file from the application's base directory and turns it into frequency
 * exception lists held in static fields of ConstraintUtility. InitExceptionList on the single
 * shared instance runs three steps in order. DecryptConfigFile yields an XmlDocument.
 * LoadConfigFile builds Section elements into point or range objects, then maps each Feature
 * element's FeatureType to the sections it includes by BandType. SetListForAllFeature converts the
 * Conventional and Trunking entries from MHz strings to integer Hz.
 */
namespace ASTRO.RadioFeatures.Constraints.FCCExceptionHandler
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Xml;

    using AcpCryptoLib;
    using ASTRO.RadioFeatures.Constraints.Utility;

    /// <summary>
    /// This class will read an config file which contain non-FCC Channel frequency and range
    /// </summary>
    public class FCCExceptionHandler
    {
        /// <summary>
        /// instance
        /// </summary>
        private static FCCExceptionHandler instance = new FCCExceptionHandler();

        /// <summary>
        /// Config file which contains list of FCC Exception.
        /// </summary>
        private string ExceptionConfigFile = string.Empty;

        /// <summary>
        ///   Prevents a default instance of the FCCExceptionHandler class from being created.
        /// </summary>
        private FCCExceptionHandler()
        {
            // The path is fixed when the static instance is built, so it depends on the base
            // directory at type initialization, and nothing else in this class changes it.
            this.ExceptionConfigFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "msiapxfel.cps");
        }

        /// <summary>
        /// Gets Instance.
        /// </summary>
        public static FCCExceptionHandler Instance => instance;

        /// <summary>
        /// Get Exception List
        /// </summary>
        public void InitExceptionList()
        {
            // Each step feeds the next, and any exception from reading, parsing or converting
            // propagates to the caller. The ConstraintUtility lists are only touched in the last
            // step, so a failure while decrypting or loading leaves them as they were.
            XmlDocument configDoc = this.DecryptConfigFile();

            Dictionary<string, List<BaseSection>> list = this.LoadConfigFile(configDoc);

            this.SetListForAllFeature(list);
        }

        /// <summary>
        /// To decrypt xml config file.
        /// </summary>
        /// <returns> decrypted content as xml document</returns>
        private XmlDocument DecryptConfigFile()
        {
            XmlDocument xmlExceptionConfig = new XmlDocument();

            // A missing file throws rather than yielding an empty document, so the
            // ConstraintUtility lists are left untouched.
            if (File.Exists(this.ExceptionConfigFile))
            {
                AcpXMLEncryptDecrypt decrypt = new AcpXMLEncryptDecrypt();

                xmlExceptionConfig = decrypt.DecryptXMLFile(this.ExceptionConfigFile);
            }
            else
            {
                throw new Exception("FCC Config File is missing.");
            }

            return xmlExceptionConfig;
        }

        /// <summary>
        /// Load configuration file to list
        /// </summary>
        /// <param name="configDoc">Xml document</param>
        private Dictionary<string, List<BaseSection>> LoadConfigFile(XmlDocument configDoc)
        {
            Dictionary<string, List<BaseSection>> features = new Dictionary<string, List<BaseSection>>();

            /* Init list of section */
            XmlNodeList listSection = configDoc.SelectNodes("Root/Section");

            if (listSection == null)
            {
                throw new Exception("No Section in Config file");
            }

            List<BaseSection> listTmp = new List<BaseSection>();

            foreach (XmlNode node in listSection)
            {
                if (node is XmlElement)
                {
                    // A Section without a BandType or FreqType attribute gets null from
                    // Attributes, so reading Value throws a NullReferenceException.
                    string bandType = node.Attributes["BandType"].Value;

                    string sectionTypeStr = node.Attributes["FreqType"].Value;

                    // Parsing ignores case, so "point" and "Point" both match, while a name that
                    // is not in SectionType throws.
                    SectionType sectionType = (SectionType)Enum.Parse(typeof(SectionType), sectionTypeStr, true);

                    BaseSection sectionObject = new BaseSection();

                    // A FreqType other than Point or Range leaves the plain BaseSection created
                    // above, and that object is still added to listTmp.
                    if (sectionType == SectionType.Point)
                    {
                        sectionObject = new PointSection();
                        sectionObject.BandType = bandType;

                        foreach (XmlNode subNode in node.ChildNodes)
                        {
                            if (subNode is XmlElement)
                            {
                                string frequency = subNode.InnerText.Trim();

                                // Blank or whitespace-only entries are skipped after trimming;
                                // other text is kept as a string and is only parsed as a number in
                                // SetListForAllFeature.
                                if (!string.IsNullOrEmpty(frequency))
                                {
                                    ((PointSection)sectionObject).AddPoint(frequency);
                                }
                            }
                        }
                    }
                    else if (sectionType == SectionType.Range)
                    {
                        sectionObject = new RangeSection();
                        sectionObject.BandType = bandType;

                        foreach (XmlNode subNode in node.ChildNodes)
                        {
                            if (subNode is XmlElement)
                            {
                                FreqRange range = new FreqRange();

                                range.RangeStart = subNode.Attributes["RangeStart"].Value;
                                range.RangeEnd = subNode.Attributes["RangeEnd"].Value;

                                // A range is kept only when both attributes are non-empty, and
                                // unlike point values they are not trimmed before being stored.
                                if (!string.IsNullOrEmpty(range.RangeStart) && !string.IsNullOrEmpty(range.RangeEnd))
                                {
                                    ((RangeSection)sectionObject).AddRange(range);
                                }
                            }
                        }
                    }

                    listTmp.Add(sectionObject);
                }
            }

            // Features are read only after every section is built, so an IncludeType can refer to
            // a section that appears later in the file.
            XmlNodeList listFeature = configDoc.SelectNodes("Root/Feature");

            if (listFeature == null)
            {
                throw new Exception("No Feature in Config file");
            }

            foreach (XmlNode node in listFeature)
            {
                if (node is XmlElement)
                {
                    string featureType = ((XmlElement)node).Attributes["FeatureType"].Value;

                    List<BaseSection> listRefSection = new List<BaseSection>();

                    foreach (XmlNode subNode in node.ChildNodes)
                    {
                        if (subNode is XmlElement)
                        {
                            string listIncludeType = subNode.Attributes["IncludeType"].Value.Trim();

                            // Find returns the first section with that BandType, so with duplicate
                            // BandTypes the later ones are never referenced. With no match it adds
                            // null, which SetListForAllFeature passes over because null fails both
                            // type tests.
                            listRefSection.Add(listTmp.Find(x => x.BandType == listIncludeType));
                        }
                    }

                    // Dictionary.Add throws ArgumentException if two Feature elements share the
                    // same FeatureType.
                    features.Add(featureType, listRefSection);
                }
            }

            return features;
        }

        /// <summary>
        /// Setting list for feature types.
        /// </summary>
        /// <param name="config">Dictionary contain details summarized.</param>
        private void SetListForAllFeature(Dictionary<string, List<BaseSection>> config)
        {
            /* Init conventional channel list  */
            if (config.ContainsKey("Conventional"))
            {
                // Both Conventional lists are replaced with new ones on each call, discarding
                // earlier contents; when there is no Conventional feature they keep whatever they
                // held before.
                ConstraintUtility.ConventionalExceptionPointList = new List<int>();

                ConstraintUtility.ConventionalExceptionRangeList = new List<ConstraintUtility.FCCExceptionRange>();

                foreach (BaseSection item in config["Conventional"])
                {
                    if (item is PointSection)
                    {
                        foreach (string subItem in ((PointSection)item).PointsList)
                        {
                            // Values are in MHz with a dot decimal whatever the culture, converted
                            // to the nearest Hz, e.g. 512.05 becomes 512050000. Values above
                            // about 2147.48 MHz exceed int range.
                            ConstraintUtility.ConventionalExceptionPointList.Add(
                                (int)Math.Round(double.Parse(subItem, CultureInfo.InvariantCulture) * 1000000));
                        }
                    }
                    else if (item is RangeSection)
                    {
                        foreach (FreqRange subItem in ((RangeSection)item).RangesList)
                        {
                            // Each range end is converted the same way as a point, e.g. RangeStart
                            // 450 and RangeEnd 470 become 450000000 and 470000000 Hz.
                            ConstraintUtility.ConventionalExceptionRangeList.Add(
                                new ConstraintUtility.FCCExceptionRange(
                                    (int)Math.Round(double.Parse(subItem.RangeStart, CultureInfo.InvariantCulture) * 1000000),
                                (int)Math.Round(double.Parse(subItem.RangeEnd, CultureInfo.InvariantCulture) * 1000000)));
                        }
                    }
                }
            }

            /* Init trunking channel list  */
            if (config.ContainsKey("Trunking"))
            {
                // Only range sections count for Trunking, so point sections listed under it are
                // ignored. This list is replaced only when a Trunking feature exists.
                ConstraintUtility.TrunkingExceptionRangeList = new List<ConstraintUtility.FCCExceptionRange>();

                foreach (BaseSection item in config["Trunking"])
                {
                    if (item is RangeSection)
                    {
                        foreach (FreqRange subItem in ((RangeSection)item).RangesList)
                        {
                            ConstraintUtility.TrunkingExceptionRangeList.Add(new ConstraintUtility.FCCExceptionRange(
                                (int)Math.Round(double.Parse(subItem.RangeStart, CultureInfo.InvariantCulture) * 1000000),
                                (int)Math.Round(double.Parse(subItem.RangeEnd, CultureInfo.InvariantCulture) * 1000000)));
                        }
                    }
                }
            }
        }
    }
}
