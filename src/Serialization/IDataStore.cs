/*
 * Declares the storage contract the parser writes to and reads from, grouped by prefix: settings,
 * players, physical and named damage, raw chat, battles, items and loot. Register and Add methods
 * write records, while Calculate, Count and Lookup methods read results back; FlushNow and the two
 * flush-rate properties control flushing, and Clear empties the store.
 */
using System;
using BraroVik;

namespace BraroVik.Serialization
{
    /// <summary>
    /// Options for filtering chat history lines by recognition or channel.
    /// </summary>
    public enum ChatHistoryFilterMode
    {
        All,
        Recognized,
        Unrecognized,
        Linkshell,
        Say,
        Shout,
        Tell
    }

    interface IDataStore
    {
        int StatFlushRate { get; set; }
        int RawChatFlushRate { get; set; }

        void FlushNow();
        void Clear();

        bool TryClarifyEntityType(AmbiguousEntityType UnclearType, string EntityName, out EntityType ClearType);
        void ResolveOpposingEntityTypes(string FirstEntity, string SecondEntity, out EntityInfo FirstInfo, out EntityInfo SecondInfo);
        Guid RecordEntity(EntityInfo Entity);

        void SettingWriteSetting(string SettingName, bool Value);
        void SettingWriteSetting(string SettingName, string Value);
        void SettingWriteSetting(string SettingName, int Value);
        bool SettingReadBool(string SettingName, out bool Value, bool Default);
        bool SettingReadInt(string SettingName, out int Value, int Default);
        bool SettingReadString(string SettingName, out string Value, string Default);

        UniqueNamedObject PlayerLookup(int Index);
        int PlayerGetIndex(string PlayerName);
        int PlayerGetCount();

        void PhysAtkRegisterDamage(EntityInfo Player, EntityInfo Enemy, DamageType Type, DamageModifier Modifier, short Amount);
        /// <summary>
        /// Type and Modifier are nullable, so callers may pass null for either.
        /// </summary>
        int PhysAtkCalculateDamageTotal(EntityInfo Player, DamageType? Type, DamageModifier? Modifier);
        int PhysAtkCalculateDamageTimesUsed(EntityInfo Player, DamageType? Type, DamageModifier? Modifier);
        /// <summary>
        /// The low, average and high results come back as an untyped object array rather than typed
        /// fields, so callers must cast each element.
        /// </summary>
        object[] PhysAtkCalculateDamageLowAvgHigh(EntityInfo Player, DamageType? Type, DamageModifier? Modifier);

        void NamedAtkRegisterDamage(EntityInfo Player, EntityInfo Enemy, NamedDamageType DamageType, string AttackName, short Amount);
        object[] NamedAtkCalculateLowAvgHigh(EntityInfo Player, NamedDamageType? DamageType, string AttackName);
        int NamedAtkCalculateDamageTotal(EntityInfo Player, NamedDamageType? DamageType, string AttackName);

        void RawChatAddLine(string FullHeader, DateTime Time, byte ChatCode, string Text, uint LineNumber, uint ConversationThread);
        ChatHistoryLine RawChatGetLine(int Index);
        int RawChatCountLines();
        void RawChatScanLines(ParseInstance.ReparseLineDelegate Callback);

        /// <summary>
        /// Registering a death returns a Guid, and BtlCountBattles has an overload filtered by an
        /// enemy Guid.
        /// </summary>
        Guid BtlRegisterEnemyDeath(EntityInfo Enemy, uint ConversationThread);
        int BtlCountBattles();
        int BtlCountBattles(Guid EnemyID);

        int ItemGetCount();
        BraroVik_SaveDataSet.ItemsRow ItemLookup(int Index);

        /// <summary>
        /// Drop counts come as totals and as events, each with an overload narrowed to one enemy
        /// Guid.
        /// </summary>
        int LootCountTotalDrops(Guid ItemID);
        int LootCountTotalDrops(Guid ItemID, Guid EnemyID);
        int LootCountDropEvents(Guid ItemID);
        int LootCountDropEvents(Guid ItemID, Guid EnemyID);
        void LootRegisterItemDrop(EntityInfo Enemy, string ItemName, uint ConversationThread);
    }
}
