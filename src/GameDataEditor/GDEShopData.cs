/** GENERATED CODE - DO NOT MODIFY */

using System.Collections.Generic;
using UnityEngine;

namespace GameDataEditor
{
    /// <summary>
    /// Serializable, with SerializeField fields, so Unity can store an instance inside other
    /// serialized objects.
    /// </summary>
    [System.Serializable]
    public class GDEShopData : IGDEData, 
                                                IGDEPropertyHotFlag,
                                                IGDEPropertyIcon,
                                                IGDEPropertyUnLockItem
    {

        /// <summary>
        /// The key stays empty until the other constructor or a load method sets it.
        /// </summary>
        public GDEShopData()
        {
            _key = string.Empty;
        }
        
        /// <summary>
        /// Stores only the key. hotFlag stays false and icon and unLockItem stay null until a load
        /// method runs.
        /// </summary>
        public GDEShopData(string key)
        {
            _key = key;
        }
        
        
        [UnityEngine.SerializeField]
        private bool _hotFlag;
        private static string hotFlagKey = "hotFlag";
        
        [UnityEngine.SerializeField]
        private string _icon;
        private static string iconKey = "icon";
        
        /// <summary>
        /// Link to another data object. The definition stores only that object's key, which is
        /// resolved through GDEDataManager.DataDictionary.
        /// </summary>
        [UnityEngine.SerializeField]
        private GDEUnLockItemData _unLockItem;
        private static string unLockItemKey = "unLockItem";
        /// <summary>
        /// hotFlag
        /// </summary>
        /// <value>The hot flag.</value>
        public bool hotFlag
        {
            get
            {
                return _hotFlag;
            }
            set
            {
                                    // Writes "<key>_hotFlag" only when the value actually changes.
                                    if (_hotFlag != value)
                    {
                        _hotFlag = value;
                        GDEDataManager.SetBool( _key + "_" + hotFlagKey, _hotFlag ); 
                    }
                             }
        }
        /// <summary>
        /// icon
        /// </summary>
        /// <value>The icon.</value>
        public string icon
        {
            get
            {
                return _icon;
            }
            set
            {
                                    // Strings compare by content, so "<key>_icon" is written only
                                    // when the text differs.
                                    if (_icon != value)
                    {
                        _icon = value;
                        GDEDataManager.SetString( _key + "_" + iconKey, _icon ); 
                    }
                             }
        }
        /// <summary>
        /// unLockItem
        /// </summary>
        /// <value>The un lock item.</value>
        public GDEUnLockItemData unLockItem
        {
            get
            {
                return _unLockItem;
            }
            set
            {
                                    // Reference comparison unless the type overloads !=. On a
                                    // change, the item is saved with SetCustom under
                                    // "<key>_unLockItem".
                                    if (_unLockItem != value)
                    {
                        _unLockItem = value;
                        GDEDataManager.SetCustom<GDEUnLockItemData>( _key + "_" + unLockItemKey, _unLockItem ); 
                    }
                             }
        }

        /// <summary>
        /// Loads hotFlag and icon from the definition, resolves the linked item, then overlays
        /// saved data. A null dictionary goes directly to saved data.
        /// </summary>
        public override void LoadFromDict(string dataKey, Dictionary<string, object> dict)
        {
            _key = dataKey;
            if ( dict == null )
            {
                LoadFromSavedData( dataKey );
                return;
            }
                                                 dict.TryGetBool( hotFlagKey, out _hotFlag);  
                                                dict.TryGetString( iconKey, out _icon);  
                                    // The dictionary holds the linked item's key string, which the
                                    // next line looks up in DataDictionary.
                                    string unLockItemTempKey;
            dict.TryGetString( unLockItemKey, out unLockItemTempKey );
            dict.TryGetCustom<GDEUnLockItemData>( GDEDataManager.DataDictionary, unLockItemTempKey, out _unLockItem );
                                    LoadFromSavedData( dataKey );
        }
        
        public override void LoadFromSavedData(string dataKey)
        {
            _key = dataKey;
                                                _hotFlag                   = GDEDataManager.GetBool( _key + "_" + hotFlagKey, _hotFlag );
                                                _icon                   = GDEDataManager.GetString( _key + "_" + iconKey, _icon );
                                                // Reads the saved link from "<key>_unLockItem", the
                                                // slot that SetCustom writes.
                                                _unLockItem               = GDEDataManager.GetCustom<GDEUnLockItemData>( _key + "_" + unLockItemKey, _unLockItem );
                            }
        
                                    //
        // hotFlag Methods
        //
        public void Reset_hotFlag()
        {
            GDEDataManager.ResetToDefault( _key, hotFlagKey );
    
            Dictionary<string, object> dict;
            GDEDataManager.Get( _key, out dict );
            dict.TryGetBool( hotFlagKey, out _hotFlag);        
        }
        //
        // icon Methods
        //
        public void Reset_icon()
        {
            GDEDataManager.ResetToDefault( _key, iconKey );
    
            Dictionary<string, object> dict;
            GDEDataManager.Get( _key, out dict );
            dict.TryGetString( iconKey, out _icon);        
        }
        //
        // unLockItem Methods
        //
        public void Reset_unLockItem()
        {
            // Resets the stored link, rereads its key from the definition and resolves it.
            GDEDataManager.ResetToDefault( _key, unLockItemKey );
    
            Dictionary<string, object> dict;
            GDEDataManager.Get( _key, out dict );
            string tempKey;
            dict.TryGetString( unLockItemKey, out tempKey );
            dict.TryGetCustom<GDEUnLockItemData>( GDEDataManager.DataDictionary, tempKey, out _unLockItem );
                        // Assigning through the property saves the result only when GetCustom
                        // returns a different object.
                        unLockItem = GDEDataManager.GetCustom<GDEUnLockItemData>( _key + "_" + unLockItemKey, _unLockItem );
            // Cascades the reset into the linked item's own values.
            unLockItem.ResetAll();
        }
        /// <summary>
        /// Resets all.
        /// </summary>
        public void ResetAll()
        {
            // Resets all three stored values, then Reset_unLockItem cascades into the linked item
            // and LoadFromDict reloads everything.
            GDEDataManager.ResetToDefault( _key, iconKey );
            GDEDataManager.ResetToDefault( _key, unLockItemKey );
            GDEDataManager.ResetToDefault( _key, hotFlagKey );
                        Reset_unLockItem();
            
            Dictionary<string, object> dict;
            GDEDataManager.Get( _key, out dict );
            LoadFromDict( _key, dict );
        }
            }
}
