/*
 * Implements IDataStore for one ParseInstance, backed by an XmlDocument. The constructor checks
 * the parse's settings: when they give a save path, it creates the document, and in Append mode it
 * loads the existing file into it. When there is no save path, no document exists. The flush rates
 * are plain stored values with no range check.
 */
using System;
using System.Xml;
using BraroVik.Settings;

namespace BraroVik.Serialization
{
    class XmlDataStore : IDataStore
    {
        private int _StatFlushRate;
        private int _RawChatFlushRate;

        private ParseInstance _ParseInstance;
        private XmlDocument _Document;
        /// <summary>
        /// This is set once in the constructor and tells whether a document was created at all.
        /// </summary>
        private bool _LogToFile;
        private CustomDataStore _CustomDataStore;

        public XmlDataStore(ParseInstance Parse)
        {
            _ParseInstance = Parse;
            // A null SaveFilePath means the settings chose not to save, and then _Document stays
            // null.
            _LogToFile = _ParseInstance.Settings.SaveFilePath != null;
            
            if (_LogToFile)
                InitializeXmlDocument();
        }

        private void InitializeXmlDocument()
        {
            _Document = new XmlDocument();

            // XmlDocument.Load throws if the file is missing or is not well-formed XML, so an
            // Append parse needs an existing, readable file. In Create mode the document is left
            // empty.
            if (_ParseInstance.Settings.FileMode == DataStore.FileMode.Append)
                _Document.Load(_ParseInstance.Settings.SaveFilePath);
        }

        public int StatFlushRate
        {
            get { return _StatFlushRate; }
            set { _StatFlushRate = value; }
        }

        public int RawChatFlushRate
        {
            get { return _RawChatFlushRate; }
            set { _RawChatFlushRate = value; }
        }

        public void FlushNow()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Clear()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool TryClarifyEntityType(AmbiguousEntityType UnclearType, string EntityName, out EntityType ClearType)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void ResolveOpposingEntityTypes(string FirstEntity, string SecondEntity, out EntityInfo FirstInfo, out EntityInfo SecondInfo)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public Guid RecordEntity(EntityInfo Entity)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #region Setting data store methods

        public void SettingWriteSetting(string SettingName, bool Value)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void SettingWriteSetting(string SettingName, string Value)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void SettingWriteSetting(string SettingName, int Value)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool SettingReadBool(string SettingName, out bool Value, bool Default)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool SettingReadInt(string SettingName, out int Value, int Default)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool SettingReadString(string SettingName, out string Value, string Default)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        #region Player data store methods

        public UniqueNamedObject PlayerLookup(int Index)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int PlayerGetIndex(string PlayerName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int PlayerGetCount()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region Physical attack data store methods
        public void PhysAtkRegisterDamage(EntityInfo Player, EntityInfo Enemy, DamageType Type, DamageModifier Modifier, short Amount)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int PhysAtkCalculateDamageTotal(EntityInfo Player, DamageType? Type, DamageModifier? Modifier)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int PhysAtkCalculateDamageTimesUsed(EntityInfo Player, DamageType? Type, DamageModifier? Modifier)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public object[] PhysAtkCalculateDamageLowAvgHigh(EntityInfo Player, DamageType? Type, DamageModifier? Modifier)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
        #region Named attack data store methods

        public void NamedAtkRegisterDamage(EntityInfo Player, EntityInfo Enemy, NamedDamageType DamageType, string AttackName, short Amount)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public object[] NamedAtkCalculateLowAvgHigh(EntityInfo Player, NamedDamageType? DamageType, string AttackName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int NamedAtkCalculateDamageTotal(EntityInfo Player, NamedDamageType? DamageType, string AttackName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
        #region Chat data store methods
        
        // Raw chat
        public void RawChatAddLine(string FullHeader, DateTime Time, byte ChatCode, string Text, uint LineNumber, uint ConversationThread)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public ChatHistoryLine RawChatGetLine(int Index)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int RawChatCountLines()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void RawChatScanLines(ParseInstance.ReparseLineDelegate Callback)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        // Battles
        public Guid BtlRegisterEnemyDeath(EntityInfo Enemy, uint ConversationThread)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        
        public int BtlCountBattles()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int BtlCountBattles(Guid EnemyID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region Item data store methods

        public int ItemGetCount()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public BraroVik_SaveDataSet.ItemsRow ItemLookup(int Index)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int LootCountTotalDrops(Guid ItemID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int LootCountTotalDrops(Guid ItemID, Guid EnemyID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int LootCountDropEvents(Guid ItemID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public int LootCountDropEvents(Guid ItemID, Guid EnemyID)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void LootRegisterItemDrop(EntityInfo Enemy, string ItemName, uint ConversationThread)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
