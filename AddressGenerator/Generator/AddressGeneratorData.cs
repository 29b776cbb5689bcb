/*
 * Holds one address record as strings, each exposed through a property that raises a change
 * notification when set to a different value. The default constructor fills every field and the
 * base value with empty strings. The array constructor fills fields from split CSV columns,
 * picking a layout by column count, and leaves unmapped fields null. The reading generators use
 * the Ank fields, while value carries the address text.
 */
using DataGen.Plugin;

namespace DataGen.Generator {
    public sealed class AddressGeneratorData : GeneratorData {
        #region 非公開メンバ変数

        /// <summary>
        /// Each field keeps raw column text; flag-like entries such as isMultiPostalCodeInTownArea
        /// stay strings and are never parsed.
        /// </summary>
        private string localGovermentCode;
        private string oldPostalCode;
        private string postalCode;
        private string prefectureNameAnk;
        private string municipalityNameAnk;
        private string townAreaNameAnk;
        private string prefectureName;
        private string municipalityName;
        private string townAreaName;
        private string isMultiPostalCodeInTownArea;
        private string isNumberingPerKoaza;
        private string hasChome;
        private string isMultiTownAreaInPostalCode;
        private string updateCode;
        private string changeReason;
        private string addressAnk;

        #endregion

        #region プロパティ

        public string LocalGovermentCode {
            get { return this.localGovermentCode; }
            // Strings compare by content here, so assigning equal text raises no notification;
            // every property below follows the same pattern.
            set {
                if(this.localGovermentCode != value) {
                    this.localGovermentCode = value;
                    this.OnPropertyChanged("LocalGovermentCode");
                }
            }
        }

        public string OldPostalCode {
            get { return this.oldPostalCode; }
            set {
                if(this.oldPostalCode != value) {
                    this.oldPostalCode = value;
                    this.OnPropertyChanged("OldPostalCode");
                }
            }
        }

        /// <summary>
        /// PostalCode is the one field both array layouts fill, each from column 2.
        /// </summary>
        public string PostalCode {
            get { return this.postalCode; }
            set {
                if(this.postalCode != value) {
                    this.postalCode = value;
                    this.OnPropertyChanged("PostalCode");
                }
            }
        }

        /// <summary>
        /// The three Ank name parts are joined by the reading generators when AddressAnk is null;
        /// in a three-column record they are null and format as empty text.
        /// </summary>
        public string PrefectureNameAnk {
            get { return this.prefectureNameAnk; }
            set {
                if(this.prefectureNameAnk != value) {
                    this.prefectureNameAnk = value;
                    this.OnPropertyChanged("PrefectureNameAnk");
                }
            }
        }

        public string MunicipalityNameAnk {
            get { return this.municipalityNameAnk; }
            set {
                if(this.municipalityNameAnk != value) {
                    this.municipalityNameAnk = value;
                    this.OnPropertyChanged("MunicipalityNameAnk");
                }
            }
        }

        public string TownAreaNameAnk {
            get { return this.townAreaNameAnk; }
            set {
                if(this.townAreaNameAnk != value) {
                    this.townAreaNameAnk = value;
                    this.OnPropertyChanged("TownAreaNameAnk");
                }
            }
        }

        /// <summary>
        /// In the 15-column layout these three names make up value, but changing them later does
        /// not rebuild value.
        /// </summary>
        public string PrefectureName {
            get { return this.prefectureName; }
            set {
                if(this.prefectureName != value) {
                    this.prefectureName = value;
                    this.OnPropertyChanged("PrefectureName");
                }
            }
        }

        public string MunicipalityName {
            get { return this.municipalityName; }
            set {
                if(this.municipalityName != value) {
                    this.municipalityName = value;
                    this.OnPropertyChanged("MunicipalityName");
                }
            }
        }

        public string TownAreaName {
            get { return this.townAreaName; }
            set {
                if(this.townAreaName != value) {
                    this.townAreaName = value;
                    this.OnPropertyChanged("TownAreaName");
                }
            }
        }

        public string IsMultiPostalCodeInTownArea {
            get { return this.isMultiPostalCodeInTownArea; }
            set {
                if(this.isMultiPostalCodeInTownArea != value) {
                    this.isMultiPostalCodeInTownArea = value;
                    this.OnPropertyChanged("IsMultiPostalCodeInTownArea");
                }
            }
        }

        public string IsNumberingPerKoaza {
            get { return this.isNumberingPerKoaza; }
            set {
                if(this.isNumberingPerKoaza != value) {
                    this.isNumberingPerKoaza = value;
                    this.OnPropertyChanged("IsNumberingPerKoaza");
                }
            }
        }

        public string HasChome {
            get { return this.hasChome; }
            set {
                if(this.hasChome != value) {
                    this.hasChome = value;
                    this.OnPropertyChanged("HasChome");
                }
            }
        }

        public string IsMultiTownAreaInPostalCode {
            get { return this.isMultiTownAreaInPostalCode; }
            set {
                if(this.isMultiTownAreaInPostalCode != value) {
                    this.isMultiTownAreaInPostalCode = value;
                    this.OnPropertyChanged("IsMultiTownAreaInPostalCode");
                }
            }
        }

        public string UpdateCode {
            get { return this.updateCode; }
            set {
                if(this.updateCode != value) {
                    this.updateCode = value;
                    this.OnPropertyChanged("UpdateCode");
                }
            }
        }

        public string ChangeReason {
            get { return this.changeReason; }
            set {
                if(this.changeReason != value) {
                    this.changeReason = value;
                    this.OnPropertyChanged("ChangeReason");
                }
            }
        }

        /// <summary>
        /// Only the three-column layout fills AddressAnk; a 15-column record leaves it null, which
        /// sends the reading generators to the separate Ank parts.
        /// </summary>
        public string AddressAnk {
            get { return this.addressAnk; }
            set {
                if(this.addressAnk != value) {
                    this.addressAnk = value;
                    this.OnPropertyChanged("AddressAnk");
                }
            }
        }

        #endregion

        /// <summary>
        /// Every field starts as an empty string rather than null, so the record returned for an
        /// empty dictionary yields empty text everywhere, AddressAnk included.
        /// </summary>
        public AddressGeneratorData() {
            this.localGovermentCode = string.Empty;
            this.oldPostalCode = string.Empty;
            this.postalCode = string.Empty;
            this.prefectureNameAnk = string.Empty;
            this.municipalityNameAnk = string.Empty;
            this.townAreaNameAnk = string.Empty;
            this.prefectureName = string.Empty;
            this.municipalityName = string.Empty;
            this.townAreaName = string.Empty;
            this.isMultiPostalCodeInTownArea = string.Empty;
            this.isNumberingPerKoaza = string.Empty;
            this.hasChome = string.Empty;
            this.isMultiTownAreaInPostalCode = string.Empty;
            this.updateCode = string.Empty;
            this.changeReason = string.Empty;
            this.value = string.Empty;
            this.addressAnk = string.Empty;
        }

        /// <summary>
        /// Fields are assigned directly rather than through the properties, so no change
        /// notifications fire while the record is built.
        /// </summary>
        public AddressGeneratorData(string[] address) {
            // With a null array nothing is assigned, and every field declared here stays null.
            if(address == null) {
                return;
            }

            //zenkoku.csvを使う用
            if(15 <= address.Length) {
                // Fifteen or more columns map positions 0 to 14 in order; any further columns are
                // ignored.
                this.localGovermentCode = address[0];
                this.oldPostalCode = address[1];
                this.postalCode = address[2];
                this.prefectureNameAnk = address[3];
                this.municipalityNameAnk = address[4];
                this.townAreaNameAnk = address[5];
                this.prefectureName = address[6];
                this.municipalityName = address[7];
                this.townAreaName = address[8];
                this.isMultiPostalCodeInTownArea = address[9];
                this.isNumberingPerKoaza = address[10];
                this.hasChome = address[11];
                this.isMultiTownAreaInPostalCode = address[12];
                this.updateCode = address[13];
                this.changeReason = address[14];
                // Value joins the prefecture, municipality and town area names with no separator,
                // read back through the properties just filled.
                this.value = string.Format("{0}{1}{2}", this.PrefectureName, this.MunicipalityName, this.TownAreaName);
            }
            //Address.txtを使う用
            else if(3 <= address.Length) {
                // Three to fourteen columns use only the first three, as value, AddressAnk and
                // postal code, leaving the other fields null; fewer than three columns assign
                // nothing.
                this.value = address[0];
                this.addressAnk = address[1];
                this.postalCode = address[2];
            }
        }
    }
}
