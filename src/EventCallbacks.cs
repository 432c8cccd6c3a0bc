/*
 * Groups ten public delegate fields, each typed by a callback delegate nested in DataStore, so one
 * object can carry handlers for entity, item, dug-item, mined-item and raw chat line count
 * changes. The fields start null and the empty constructor sets none of them.
 */
using BraroVik.Serialization;

namespace BraroVik
{
    public class EventCallbacks
    {
        public BraroVik.Serialization.DataStore.EntityChangedCallback OnEntityChanged;
        public BraroVik.Serialization.DataStore.EntityCountChangedCallback OnEntityCountChanged;
        public BraroVik.Serialization.DataStore.SalvageEntityChangedCallback OnSalvageEntityChanged;
        public BraroVik.Serialization.DataStore.ItemChangedCallback OnItemsChanged;
        public BraroVik.Serialization.DataStore.ItemCountChangedCallback OnItemCountChanged;
        /// <summary>
        /// The dug and mined pairs reuse the delegate types of OnItemsChanged and
        /// OnItemCountChanged, so one handler method can be assigned to any field of matching type.
        /// </summary>
        public BraroVik.Serialization.DataStore.ItemChangedCallback OnItemsDugChanged;
        public BraroVik.Serialization.DataStore.ItemCountChangedCallback OnItemDugCountChanged;
        public BraroVik.Serialization.DataStore.ItemChangedCallback OnItemsMinedChanged;
        public BraroVik.Serialization.DataStore.ItemCountChangedCallback OnItemMinedCountChanged;
        public BraroVik.Serialization.DataStore.RawChatLineCountChangedCallback OnRawChatLineCountChanged;
        public EventCallbacks()
        { }
    }
}
