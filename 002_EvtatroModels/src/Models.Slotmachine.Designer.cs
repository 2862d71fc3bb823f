namespace Evtatro.Models {

    public class SlotMachineDBEntities : global::System.Data.Objects.ObjectContext {
        private System.Data.Objects.ObjectSet<global::Evtatro.Models.Setting> _Settings;
        private System.Data.Objects.ObjectSet<global::Evtatro.Models.LotteryParticipant> _LotteryParticipants;
        private System.Data.Objects.ObjectSet<global::Evtatro.Models.AppUser> _AppUsers;
        public SlotMachineDBEntities() :
                base("name=SlotMachineDBEntities", "SlotMachineDBEntities") {
            ContextOptions.LazyLoadingEnabled = true;
        }
        public SlotMachineDBEntities(string connectionString) :
                base(connectionString, "SlotMachineDBEntities") {
            ContextOptions.LazyLoadingEnabled = true;
        }
        public SlotMachineDBEntities(global::System.Data.EntityClient.EntityConnection connection) :
                base(connection, "SlotMachineDBEntities") {
            ContextOptions.LazyLoadingEnabled = true;
        }
        public System.Data.Objects.ObjectSet<global::Evtatro.Models.Setting> Settings {
            get {
                if ((_Settings == null)) {
                    _Settings = base.CreateObjectSet<global::Evtatro.Models.Setting>("Settings");
                }
                return _Settings;
            }
        }
        public System.Data.Objects.ObjectSet<global::Evtatro.Models.LotteryParticipant> LotteryParticipants {
            get {
                if ((_LotteryParticipants == null)) {
                    _LotteryParticipants = base.CreateObjectSet<global::Evtatro.Models.LotteryParticipant>("LotteryParticipants");
                }
                return _LotteryParticipants;
            }
        }
        public System.Data.Objects.ObjectSet<global::Evtatro.Models.AppUser> AppUsers {
            get {
                if ((_AppUsers == null)) {
                    _AppUsers = base.CreateObjectSet<global::Evtatro.Models.AppUser>("AppUsers");
                }
                return _AppUsers;
            }
        }

        public void AddToSettings(global::Evtatro.Models.Setting setting) {
            base.AddObject("Settings", setting);
        }

        public void AddToLotteryParticipants(global::Evtatro.Models.LotteryParticipant lotteryParticipant) {
            base.AddObject("LotteryParticipants", lotteryParticipant);
        }

        public void AddToAppUsers(global::Evtatro.Models.AppUser appUser) {
            base.AddObject("AppUsers", appUser);
        }
    }

    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="SlotMachineModel", Name="AppUser")]
    public class AppUser : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new AppUser object.
        /// </summary>
        /// <param name="facebookId">Initial value of the FacebookId property.</param>
        /// <param name="credits">Initial value of the Credits property.</param>
        /// <param name="lastVisited">Initial value of the LastVisited property.</param>
        /// <param name="timesPlayed">Initial value of the TimesPlayed property.</param>
        /// <param name="jackPotCount">Initial value of the JackPotCount property.</param>
        /// <param name="totalInvitationSent">Initial value of the TotalInvitationSent property.</param>
        public static global::Evtatro.Models.AppUser CreateAppUser(long facebookId, int credits, global::System.DateTime lastVisited, int timesPlayed, int jackPotCount, int totalInvitationSent) {
            global::Evtatro.Models.AppUser appUser = new global::Evtatro.Models.AppUser();
            appUser.FacebookId = facebookId;
            appUser.Credits = credits;
            appUser.LastVisited = lastVisited;
            appUser.TimesPlayed = timesPlayed;
            appUser.JackPotCount = jackPotCount;
            appUser.TotalInvitationSent = totalInvitationSent;
            return appUser;
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long FacebookId {
            get {
                return _FacebookId;
            }
            set {
                if ((_FacebookId != value)) {
                    ReportPropertyChanging("FacebookId");
                    _FacebookId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("FacebookId");
                }
            }
        }
        private long _FacebookId;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstName {
            get {
                return _FirstName;
            }
            set {
                ReportPropertyChanging("FirstName");
                _FirstName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FirstName");
            }
        }
        private string _FirstName;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LastName {
            get {
                return _LastName;
            }
            set {
                ReportPropertyChanging("LastName");
                _LastName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LastName");
            }
        }
        private string _LastName;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Username {
            get {
                return _Username;
            }
            set {
                ReportPropertyChanging("Username");
                _Username = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Username");
            }
        }
        private string _Username;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Credits {
            get {
                return _Credits;
            }
            set {
                ReportPropertyChanging("Credits");
                _Credits = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Credits");
            }
        }
        private int _Credits;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime LastVisited {
            get {
                return _LastVisited;
            }
            set {
                ReportPropertyChanging("LastVisited");
                _LastVisited = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastVisited");
            }
        }
        private global::System.DateTime _LastVisited;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int TimesPlayed {
            get {
                return _TimesPlayed;
            }
            set {
                ReportPropertyChanging("TimesPlayed");
                _TimesPlayed = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TimesPlayed");
            }
        }
        private int _TimesPlayed;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int JackPotCount {
            get {
                return _JackPotCount;
            }
            set {
                ReportPropertyChanging("JackPotCount");
                _JackPotCount = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("JackPotCount");
            }
        }
        private int _JackPotCount;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int TotalInvitationSent {
            get {
                return _TotalInvitationSent;
            }
            set {
                ReportPropertyChanging("TotalInvitationSent");
                _TotalInvitationSent = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TotalInvitationSent");
            }
        }
        private int _TotalInvitationSent;
    }
    
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="SlotMachineModel", Name="LotteryParticipant")]
    public class LotteryParticipant : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new LotteryParticipant object.
        /// </summary>
        /// <param name="facebookId">Initial value of the FacebookId property.</param>
        /// <param name="enteredDate">Initial value of the EnteredDate property.</param>
        public static global::Evtatro.Models.LotteryParticipant CreateLotteryParticipant(long facebookId, global::System.DateTime enteredDate) {
            global::Evtatro.Models.LotteryParticipant lotteryParticipant = new global::Evtatro.Models.LotteryParticipant();
            lotteryParticipant.FacebookId = facebookId;
            lotteryParticipant.EnteredDate = enteredDate;
            return lotteryParticipant;
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long FacebookId {
            get {
                return _FacebookId;
            }
            set {
                if ((_FacebookId != value)) {
                    ReportPropertyChanging("FacebookId");
                    _FacebookId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("FacebookId");
                }
            }
        }
        private long _FacebookId;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime EnteredDate {
            get {
                return _EnteredDate;
            }
            set {
                if ((_EnteredDate != value)) {
                    ReportPropertyChanging("EnteredDate");
                    _EnteredDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("EnteredDate");
                }
            }
        }
        private global::System.DateTime _EnteredDate;
    }
    
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="SlotMachineModel", Name="Setting")]
    public class Setting : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new Setting object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static global::Evtatro.Models.Setting CreateSetting(global::System.Int32 id) {
            global::Evtatro.Models.Setting setting = new global::Evtatro.Models.Setting();
            setting.ID = id;
            return setting;
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return _ID;
            }
            set {
                if ((_ID != value)) {
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return _Name;
            }
            set {
                ReportPropertyChanging("Name");
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
            }
        }
        private string _Name;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {
            get {
                return _Value;
            }
            set {
                ReportPropertyChanging("Value");
                _Value = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Value");
            }
        }
        private string _Value;
    }
}
