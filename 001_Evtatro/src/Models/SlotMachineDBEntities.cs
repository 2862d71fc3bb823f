using System.Data.EntityClient;
using System.Data.Objects;


namespace Evtatro.Models
{
    
    public partial class SlotMachineDBEntities : ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// Initializes a new SlotMachineDBEntities object using the connection string found in the 'SlotMachineDBEntities' section of the application configuration file.
        /// </summary>
        public SlotMachineDBEntities() : base("name=SlotMachineDBEntities", "SlotMachineDBEntities")
        {
            // Lazy loading lets navigation properties load on first access; every constructor sets
            // it before OnContextCreated so the partial hook sees the final options.
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
    
        /// <summary>
        /// Initialize a new SlotMachineDBEntities object.
        /// </summary>
        public SlotMachineDBEntities(string connectionString) : base(connectionString, "SlotMachineDBEntities")
        {
            // The string may be a full entity connection string or a name= reference to
            // configuration.
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
    
        /// <summary>
        /// Initialize a new SlotMachineDBEntities object.
        /// </summary>
        public SlotMachineDBEntities(EntityConnection connection) : base(connection, "SlotMachineDBEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }

        /// <summary>
        /// Partial hook; without an implementation the compiler removes the calls.
        /// </summary>
        partial void OnContextCreated();

        #endregion
        #region ObjectSet Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Setting> Settings
        {
            get
            {
                // Each object set is created once per context on first access and reused
                // afterwards; the name must match the entity set in the model.
                if ((_Settings == null))
                {
                    _Settings = base.CreateObjectSet<Setting>("Settings");
                }
                return _Settings;
            }
        }
        private ObjectSet<Setting> _Settings;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<LotteryParticipant> LotteryParticipants
        {
            get
            {
                if ((_LotteryParticipants == null))
                {
                    _LotteryParticipants = base.CreateObjectSet<LotteryParticipant>("LotteryParticipants");
                }
                return _LotteryParticipants;
            }
        }
        private ObjectSet<LotteryParticipant> _LotteryParticipants;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<AppUser> AppUsers
        {
            get
            {
                if ((_AppUsers == null))
                {
                    _AppUsers = base.CreateObjectSet<AppUser>("AppUsers");
                }
                return _AppUsers;
            }
        }
        private ObjectSet<AppUser> _AppUsers;

        #endregion
        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Settings EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSettings(Setting setting)
        {
            // The entity set name is passed as a string, so renaming a set in the model means
            // changing it here too.
            base.AddObject("Settings", setting);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the LotteryParticipants EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLotteryParticipants(LotteryParticipant lotteryParticipant)
        {
            base.AddObject("LotteryParticipants", lotteryParticipant);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the AppUsers EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAppUsers(AppUser appUser)
        {
            base.AddObject("AppUsers", appUser);
        }

        #endregion

    }
}
