/*
 * Groups item drops by enemy name and reports each group as a finished loot table.
 * RegisterEnemyDeath opens a pending entry with a one-shot timer, and each drop adds to it and
 * shortens the wait. CompleteEnemy removes the entry and raises OnLootTableCompleted with the
 * battle ID when the timer fires, when the same enemy dies again, or when drops arrive too far
 * apart. All dictionary access happens under _SyncObject because timer callbacks run on
 * thread-pool threads.
 */
namespace BraroVik.Serialization
{
    using System;
    using System.Collections.Generic;
    using System.Timers;

    public class EnemyDropCollector
    {
        /// <summary>
        /// Holds one enemy's loot and battle ID, plus a timer that calls Finish after 3000 ms with
        /// no drop. Finish stops the timer and raises OnTimerExpired.
        /// </summary>
        private class PendingLootStruct : IDisposable
        {
            public delegate void TimerExpiredDelegate(EntityInfo Enemy);
            public event TimerExpiredDelegate OnTimerExpired;

            private Guid _BattleID = Guid.Empty;
            private EntityInfo _Enemy = null;
            private Timer _WaitTimer = null;
            private LootTable _LootTable = null;
            private uint _LastConversationThread = 0u;

            public PendingLootStruct(EntityInfo Enemy, Guid BattleID, uint LastConversationThread)
            {
                _LastConversationThread = LastConversationThread;
                _BattleID = BattleID;
                _Enemy = Enemy;
                _LootTable = new LootTable();

                _WaitTimer = new Timer();
                // AutoReset false makes the timer fire once per start.
                _WaitTimer.AutoReset = false;
                _WaitTimer.Interval = 3000.0f;
                _WaitTimer.Elapsed += new ElapsedEventHandler(_WaitTimer_Elapsed);
                _WaitTimer.Start();
            }

            public Guid BattleID
            {
                get
                {
                    return _BattleID;
                }
            }

            public LootTable LootTable
            {
                get
                {
                    return _LootTable;
                }
            }

            public uint LastConversationThread
            {
                get
                {
                    return _LastConversationThread;
                }

                set
                {
                    _LastConversationThread = value;
                }
            }

            public void AddLoot(string ItemName)
            {
                // Setting Interval on a running System.Timers.Timer restarts its countdown, so
                // each drop leaves another 750 ms for the next one.
                _WaitTimer.Interval = 750.0f; // Shorter period, in case we missed somethign.
                _LootTable.AddItem(ItemName);
            }

            public void Finish()
            {
                _WaitTimer.Stop();
                if (OnTimerExpired != null)
                {
                    OnTimerExpired(_Enemy);
                }
            }

            private void _WaitTimer_Elapsed(object sender, ElapsedEventArgs e)
            {
                Finish();
            }

            public void Dispose()
            {
                _WaitTimer.Stop();
                _WaitTimer.Dispose();
            }
        }

        public delegate void LootTableCompletedHandler(Guid BattleID, LootTable Table);
        public event LootTableCompletedHandler OnLootTableCompleted;
        /// <summary>
        /// Keyed by EntityName, so two enemies sharing a name share one pending entry.
        /// </summary>
        Dictionary<string, PendingLootStruct> _PendingLootInfo = null;
        ParseInstance _Parse = null;

        object _SyncObject = new object();

        public EnemyDropCollector(ParseInstance Parse)
        {
            _PendingLootInfo = new Dictionary<string, PendingLootStruct>();
            _Parse = Parse;
        }

        public void RegisterEnemyDeath(EntityInfo Enemy, Guid BattleID, uint ConversationThread)
        {
            lock (_SyncObject)
            {

                PendingLootStruct Value = null;
                bool AlreadyPending = _PendingLootInfo.TryGetValue(Enemy.EntityName, out Value);

                // CompleteEnemy reports and disposes the previous entry before a new one replaces
                // it. The lock is reentrant on this thread, so the nested lock does not block.
                if (AlreadyPending)
                {
                    // Hit by multiple colors at the same time, usually happens due to lag.
                    CompleteEnemy(Enemy);
                    if (Value != null)
                    {
                        Value.Dispose();
                    }
                }

                Value = new PendingLootStruct(Enemy, BattleID, ConversationThread);
                Value.OnTimerExpired += new PendingLootStruct.TimerExpiredDelegate(LootStruct_OnTimerExpired);
                _PendingLootInfo[Enemy.EntityName] = Value;
            }
        }

        private void LootStruct_OnTimerExpired(EntityInfo Enemy)
        {
            CompleteEnemy(Enemy);
        }

        private void CompleteEnemy(EntityInfo Enemy)
        {
            lock (_SyncObject)
            {
                PendingLootStruct Loot = null;
                bool ContainsEnemy = _PendingLootInfo.TryGetValue(Enemy.EntityName, out Loot);
                if (ContainsEnemy)
                {
                    _PendingLootInfo.Remove(Enemy.EntityName);

                    if (OnLootTableCompleted != null)
                    {
                        OnLootTableCompleted(Loot.BattleID, Loot.LootTable);
                    }

                    Loot.Dispose();
                }
            }
        }

        public void RegisterEnemyDrop(EntityInfo Enemy, string DropName, uint ConversationThread)
        {
            lock (_SyncObject)
            {

                PendingLootStruct Value = null;
                bool EntryFound = _PendingLootInfo.TryGetValue(Enemy.EntityName, out Value);

                if (EntryFound)
                {
                    // The threads are unsigned. With the last drop at 12 and this one at 25 the
                    // gap is 13, so the old table is completed and a fresh entry is started for
                    // this drop.
                    if (ConversationThread - Value.LastConversationThread > 10)
                    {
                        // More than 10 messages in between, submit.
                        CompleteEnemy(Enemy);
                        Value = null;
                    }
                    else
                    {
                        Value.LastConversationThread = ConversationThread;
                    }
                }

                // The indexer reads the entry under this enemy's name, so it relies on
                // BtlRegisterEnemyDeath having led to RegisterEnemyDeath here; with no entry the
                // indexer throws KeyNotFoundException.
                if (Value == null)
                {
                    // Create our EXPERIENCE POINT placeholder. This is used when the log entry is found before the actual 
                    // entry itself. Assume EXP if we missed it.
                    _Parse.Database.BtlRegisterEnemyDeath(Enemy, ConversationThread - 1);
                    Value = _PendingLootInfo[Enemy.EntityName];
                }

                Value.AddLoot(DropName);
            }
        }

        public void Flush()
        {
            lock (_SyncObject)
            {
                // Finish leads to CompleteEnemy, which removes the entry and so changes the
                // dictionary. The foreach therefore breaks after one item, and the while loop
                // starts a fresh enumeration until none remain.
                while (_PendingLootInfo.Count > 0)
                {
                    foreach (var PendingLootKVP in _PendingLootInfo)
                    {
                        PendingLootKVP.Value.Finish();
                        break;
                    }
                }
            }
        }

        public void Stop()
        {
            lock (_SyncObject)
            {
                // Disposes each pending timer so none fires later. The entries stay in the
                // dictionary and no completion event is raised.
                foreach (var PendingLootKVP in _PendingLootInfo)
                {
                    PendingLootKVP.Value.Dispose();
                }
            }
        }
    }
}
