/*
 * Maps icon names between two naming schemes in both directions through a static lookup table, and
 * makes category names that are not yet taken in a navigation-data context. The table is filled
 * once by the private constructor, which runs through the static singleton field's initializer, so
 * the table is full before the static lookup methods read it. For category names, GetCategoryName
 * probes candidate names one by one and calls GetCategoryByName for each, which scans the
 * context's category list. All comparisons ignore case, and lookups that find nothing fall back to
 * fixed default names.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using RAPIWrapper;

namespace ImportExportCALDAREL
{
    /// <summary>
    /// Members take consecutive values from zero: Beep is 0, Bell 1, Chime 2 and Count 3.
    /// </summary>
    public enum Tone { Beep = 0, Bell, Chime, Count }

    public class ImportExportCALDAREL
    {
        #region Private field
        /// <summary>
        /// Static and shared by every lookup; it is assigned only in the private constructor, so it
        /// is empty or null until the singleton is created.
        /// </summary>
        private static List<IconNameConformity> conformityTable;

        #endregion

        #region Private class
        /// <summary>
        /// One row of the mapping, pairing a name from the "gb" scheme with a local display name.
        /// Rows may repeat either side, so the mapping is many-to-many.
        /// </summary>
        private class IconNameConformity
        {
            public string originalIconName;
            public string localIconName;
            public IconNameConformity(string originalIconName, string localIconName)
            {
                this.originalIconName = originalIconName;
                this.localIconName = localIconName;
            }
        }

        #endregion

        #region Delegate
        /// <summary>
        /// Takes a category name and returns a string.
        /// </summary>
        public delegate String SelectionCategoryName(String categoryName);

        #endregion

        #region Singleton section
        /// <summary>
        /// Creating this instance is what fills conformityTable; nothing else in the class reads
        /// the field itself.
        /// </summary>
        private static readonly ImportExportCALDAREL importExportCALDAREL = new ImportExportCALDAREL();
        private ImportExportCALDAREL()
        {
            // Order matters: every lookup returns the first matching row. For example, "gbatm"
            // resolves to "ATM US", not to the two later ATM rows.
            conformityTable = new List<IconNameConformity>();
            //A
            conformityTable.Add(new IconNameConformity("gbairport", "Airport"));
            conformityTable.Add(new IconNameConformity("gbamusement_park", "Amusement Park"));
            conformityTable.Add(new IconNameConformity("gbatm", "ATM US"));
            // Duplicate original names are added on purpose for the reverse lookup, so that "ATM
            // Euro" and "International ATM" both map back to "gbatm".
            conformityTable.Add(new IconNameConformity("gbatm", "ATM Euro"));
            conformityTable.Add(new IconNameConformity("gbatm", "International ATM"));

            //B
            conformityTable.Add(new IconNameConformity("gbbank", "Bank"));
            conformityTable.Add(new IconNameConformity("gbborder_crossing", "Border Crossing"));
            conformityTable.Add(new IconNameConformity("gbbus_station", "Transportation"));
            conformityTable.Add(new IconNameConformity("gbbusiness_facility", "Business Facility"));

            //C
            conformityTable.Add(new IconNameConformity("gbcamping", "Campground"));
            conformityTable.Add(new IconNameConformity("gbcamping", "Campfire"));
            // Two originals share "Automotive Services"; the reverse lookup returns
            // "gbvehicle_repair" because its row comes first.
            conformityTable.Add(new IconNameConformity("gbvehicle_repair", "Automotive Services"));
            conformityTable.Add(new IconNameConformity("gbcar_dealer", "Automotive Services"));
            conformityTable.Add(new IconNameConformity("gbcasino", "Casino"));
            conformityTable.Add(new IconNameConformity("gbcinema", "Cinema"));
            conformityTable.Add(new IconNameConformity("gbcity_center2", "City"));
            conformityTable.Add(new IconNameConformity("gbcity_hall", "Public Buildings"));
            conformityTable.Add(new IconNameConformity("gbshopping_center", "Shopping"));
            conformityTable.Add(new IconNameConformity("gbclothing", "Dept Store"));
            conformityTable.Add(new IconNameConformity("gbcommunity_center", "Civic Center"));
            conformityTable.Add(new IconNameConformity("gbrailway_station", "Train Station"));
            conformityTable.Add(new IconNameConformity("gbcommuter_rail", "Train Station"));

            //D
            conformityTable.Add(new IconNameConformity("gbdefault", "Default"));

            //E
            conformityTable.Add(new IconNameConformity("gbemergency", "Emergency Services"));
            conformityTable.Add(new IconNameConformity("gbentertainment", "Entertainment"));

            //F
            conformityTable.Add(new IconNameConformity("gbferry_station", "Ferry"));

            //G
            conformityTable.Add(new IconNameConformity("gbgas_station", "Gasoline/Petrol"));
            // Slash and space spellings of the same local name both map back to one original; the
            // forward lookup of "gbgas_station" gives the slash form, which is listed first.
            conformityTable.Add(new IconNameConformity("gbgas_station", "Gasoline Petrol"));
            conformityTable.Add(new IconNameConformity("gbgolf_course", "Golf"));
            conformityTable.Add(new IconNameConformity("gbgrocery_store", "Grocery and Convenience Store"));

            //H
            conformityTable.Add(new IconNameConformity("gbhair", "Salon"));
            conformityTable.Add(new IconNameConformity("gbhealth", "Health Services"));
            conformityTable.Add(new IconNameConformity("gbhealth", "First Aid"));
            conformityTable.Add(new IconNameConformity("gbhistorical_monument", "Historic Monument"));
            conformityTable.Add(new IconNameConformity("gbhome", "House 1"));
            conformityTable.Add(new IconNameConformity("gbhome", "House 2"));
            conformityTable.Add(new IconNameConformity("gbhome", "Home Improvement"));
            conformityTable.Add(new IconNameConformity("gbhospital", "Hospital"));
            conformityTable.Add(new IconNameConformity("gbhotel", "Hotel"));

            // L
            conformityTable.Add(new IconNameConformity("gblibrary", "Library"));

            //M
            conformityTable.Add(new IconNameConformity("gbmarina", "Marina"));
            conformityTable.Add(new IconNameConformity("gbmisc", "Other Services"));
            conformityTable.Add(new IconNameConformity("gbmuseum", "Museum"));

            //N
            conformityTable.Add(new IconNameConformity("gbnightlife", "Night Life"));

            //O
            conformityTable.Add(new IconNameConformity("gbopen_parking", "Parking"));

            //P
            conformityTable.Add(new IconNameConformity("gbpark_ride", "Park Ride"));
            // "Parking" already maps to "gbopen_parking" above, so a reverse lookup never reaches
            // this row.
            conformityTable.Add(new IconNameConformity("gbparking_garage", "Parking"));
            conformityTable.Add(new IconNameConformity("gbparks", "Park/Recreation"));
            conformityTable.Add(new IconNameConformity("gbparks", "Park Recreation"));
            conformityTable.Add(new IconNameConformity("gbpolice_station", "Police Department"));

            //R
            conformityTable.Add(new IconNameConformity("gbrecreation", "Park/Recreation"));
            conformityTable.Add(new IconNameConformity("gbrecreation", "Park Recreation"));
            conformityTable.Add(new IconNameConformity("gbrentacar", "Rental Car"));
            conformityTable.Add(new IconNameConformity("gbrest_area", "Rest Area"));
            conformityTable.Add(new IconNameConformity("gbrestaurant", "Restaurant"));
            conformityTable.Add(new IconNameConformity("gbrestaurant", "Coffee"));

            //S
            conformityTable.Add(new IconNameConformity("gbschool", "Education"));
            conformityTable.Add(new IconNameConformity("gbski_resort", "Ski Resort"));
            conformityTable.Add(new IconNameConformity("gbspeedtrap", "Speed Trap"));
            conformityTable.Add(new IconNameConformity("gbsport_arena", "Exhibition Places"));
            conformityTable.Add(new IconNameConformity("gbsports_centre", "Sports Complex"));

            //T
            conformityTable.Add(new IconNameConformity("gbtheater", "Entertainment"));
            conformityTable.Add(new IconNameConformity("gbtourist_attraction", "Tourist Attraction"));
            conformityTable.Add(new IconNameConformity("gbtourist_office", "Information"));

            //U
            conformityTable.Add(new IconNameConformity("gbuniversity", "Education"));

            //W
            conformityTable.Add(new IconNameConformity("gbwinery", "Winery"));
            conformityTable.Add(new IconNameConformity("gbworship", "Religion/Spirituality"));
            conformityTable.Add(new IconNameConformity("gbworship", "Religion Spirituality"));

        }
        #endregion

        #region Category
        /// <summary>
        /// Tries startName_1, startName_2 and so on, and returns the first candidate with no
        /// existing category of that name, ignoring case. For example, with "Import_1" and
        /// "Import_2" taken, the result is "Import_3"; the suffix is always at least 1. Each probe
        /// rescans the whole category list.
        /// </summary>
        public static string GetCategoryName(string startName, NavigationData.pelneRaContext UDSContext)
        {
            string categoryName = startName + "_" + 1;
            int iInc = 1;
            // The first candidate is tested once before the loop, so a free "_1" name is returned
            // without entering it.
            if (GetCategoryByName(categoryName, UDSContext) != null)
            {
                do
                {
                    iInc++;
                    categoryName = startName + "_" + iInc;
                } while (GetCategoryByName(categoryName, UDSContext) != null);
            }

            return categoryName;
        }

        /// <summary>
        /// Returns the first category whose name equals categoryName ignoring case, or null when
        /// the list is empty or nothing matches.
        /// </summary>
        private static NavigationData.belnotiaCUdsCategory GetCategoryByName(string categoryName, NavigationData.pelneRaContext UDSContext)
        {
            NavigationData.belnotiaCUdsCategoryList categoryList = UDSContext.Category();
            // Reset rewinds the shared enumerator, so the scan starts at the first category even
            // if an earlier call left it partway through.
            categoryList.Reset();
            if (categoryList.MoveNext())
            {
                do
                {
                    NavigationData.belnotiaCUdsCategory currentCategory = categoryList.Get();
                    // Both sides are lower-cased, so "import_1" matches a category named
                    // "Import_1". The Name value is cast to String before the comparison.
                    if (((String)currentCategory.Name).ToLower() == categoryName.ToLower())
                    {
                        return currentCategory;
                    }
                } while (categoryList.MoveNext());
            }

            return null;
        }

        #endregion

        #region Conformity table section

        /// <summary>
        /// Linear scan comparing upper-cased names, so "GBHOTEL" finds "Hotel". Duplicated
        /// originals return their first row, and unknown names return "Default". A null argument
        /// throws when ToUpper is called on it.
        /// </summary>
        private static string GetLocalIconName(string originalIconName)
        {
            int i = 0;
            // Guards the do-while, which would otherwise read index 0 of an empty table.
            if (0 < conformityTable.Count)
            {
                do
                {
                    if (conformityTable[i].originalIconName.ToUpper() == originalIconName.ToUpper())
                    {
                        return conformityTable[i].localIconName;
                    }
                    i++;
                } while (i < conformityTable.Count);
            }

            // Matches the local name of the "gbdefault" row, so an unknown name behaves like that
            // entry.
            return "Default";
        }

        /// <summary>
        /// Reverse of GetLocalIconName, also ignoring case. For example, "park recreation" returns
        /// "gbparks" because that row precedes the "gbrecreation" one. Unknown names fall back to
        /// "gbdefault", which maps back to "Default".
        /// </summary>
        private static string GetOriginalIconName(string localIconName)
        {
            int i = 0;
            if (0 < conformityTable.Count)
            {
                do
                {
                    if (conformityTable[i].localIconName.ToUpper() == localIconName.ToUpper())
                    {
                        return conformityTable[i].originalIconName;
                    }
                    i++;
                } while (i < conformityTable.Count);
            }

            return "gbdefault";
        }
        #endregion
    }
}
