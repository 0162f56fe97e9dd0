/** GENERATED CODE - DO NOT MODIFY */

using System.Collections.Generic;
using UnityEngine;

namespace GameDataEditor
{
    /// <summary>
    /// The class is marked Serializable so Unity's serializer can include an instance, together
    /// with its SerializeField fields, when it sits inside another serialized object.
    /// </summary>
    [System.Serializable]
    public class GDESceneDataData : IGDEData, 
                                                IGDEPropertyBottomTexture,
                                                IGDEPropertyCliffTexture,
                                                IGDEPropertyCompleteReward,
                                                IGDEPropertyGroundTexture,
                                                IGDEPropertyIcon,
                                                IGDEPropertyInfo,
                                                IGDEPropertyIsPass,
                                                IGDEPropertyIsunlcok,
                                                IGDEPropertyItemSkin,
                                                IGDEPropertyLight,
                                                IGDEPropertyMoney,
                                                IGDEPropertyPaykey,
                                                IGDEPropertyRoadTexture,
                                                IGDEPropertySceneName,
                                                IGDEPropertySceneShowName,
                                                IGDEPropertyShowName,
                                                IGDEPropertyTwoTexture,
                                                IGDEPropertyUnLockItem,
                                                IGDEPropertyUsd,
                                                IGDEPropertyWatchad,
                                                IGDEPropertyWeathIndex
    {

        // Leaves the key empty. Set it through the key constructor or a load method before using
        // setters or resets, because every stored value of this entry is addressed by that key.
        public GDESceneDataData()
        {
            _key = string.Empty;
        }
        
        // Stores only the key and reads nothing. Fields keep their C# defaults (false, 0, 0f,
        // null) until LoadFromDict or LoadFromSavedData runs.
        public GDESceneDataData(string key)
        {
            _key = key;
        }
        
        
        // Each value lives in a private field marked SerializeField so Unity keeps it. The public
        // property of the same name routes writes through GDEDataManager, while the load and reset
        // methods write these fields directly.
        [UnityEngine.SerializeField]
        private bool _isunlcok;
        // This string names the field inside the definition dictionary and also ends its
        // saved-data key, as in "<key>_isunlcok". Every ...Key string below works the same way, so
        // renaming one makes both lookups miss the entries already stored under the old name.
        private static string isunlcokKey = "isunlcok";
        
        [UnityEngine.SerializeField]
        private bool _isPass;
        private static string isPassKey = "isPass";
        
        // Plain int with no range check: negative or very large amounts are stored and saved as
        // given.
        [UnityEngine.SerializeField]
        private int _money;
        private static string moneyKey = "money";
        
        [UnityEngine.SerializeField]
        private int _watchad;
        private static string watchadKey = "watchad";
        
        [UnityEngine.SerializeField]
        private int _itemSkin;
        private static string itemSkinKey = "itemSkin";
        
        [UnityEngine.SerializeField]
        private int _weathIndex;
        private static string weathIndexKey = "weathIndex";
        
        [UnityEngine.SerializeField]
        private int _completeReward;
        private static string completeRewardKey = "completeReward";
        
        // Float field read and written with the float variants of the GDEDataManager calls, unlike
        // the int fields above it.
        [UnityEngine.SerializeField]
        private float _light;
        private static string lightKey = "light";
        
        [UnityEngine.SerializeField]
        private string _sceneName;
        private static string sceneNameKey = "sceneName";
        
        [UnityEngine.SerializeField]
        private string _usd;
        private static string usdKey = "usd";
        
        [UnityEngine.SerializeField]
        private string _paykey;
        private static string paykeyKey = "paykey";
        
        [UnityEngine.SerializeField]
        private string _icon;
        private static string iconKey = "icon";
        
        [UnityEngine.SerializeField]
        private string _roadTexture;
        private static string roadTextureKey = "roadTexture";
        
        [UnityEngine.SerializeField]
        private string _cliffTexture;
        private static string cliffTextureKey = "cliffTexture";
        
        [UnityEngine.SerializeField]
        private string _groundTexture;
        private static string groundTextureKey = "groundTexture";
        
        [UnityEngine.SerializeField]
        private string _twoTexture;
        private static string twoTextureKey = "twoTexture";
        
        [UnityEngine.SerializeField]
        private string _bottomTexture;
        private static string bottomTextureKey = "bottomTexture";
        
        [UnityEngine.SerializeField]
        private string _info;
        private static string infoKey = "info";
        
        [UnityEngine.SerializeField]
        private string _sceneShowName;
        private static string sceneShowNameKey = "sceneShowName";
        
        [UnityEngine.SerializeField]
        private string _showName;
        private static string showNameKey = "showName";
        
        // Holds a reference to another data object rather than a plain value. The definition
        // dictionary keeps only that object's key, and LoadFromDict resolves that key against
        // GDEDataManager.DataDictionary.
        [UnityEngine.SerializeField]
        private GDEUnLockItemData _unLockItem;
        // The same string names two things: the dictionary entry holding the linked item's key,
        // and the saved-data slot that GetCustom reads and SetCustom writes.
        private static string unLockItemKey = "unLockItem";
        /// <summary>
        /// isunlcok
        /// </summary>
        /// <value>The isunlcok.</value>
        public bool isunlcok
        {
            get
            {
                return _isunlcok;
            }
            set
            {
                                    // Writes only on a real change, so reassigning the current
                                    // value makes no GDEDataManager call. The field is updated
                                    // first, so SetBool receives the new value under
                                    // "<key>_isunlcok".
                                    if (_isunlcok != value)
                    {
                        _isunlcok = value;
                        GDEDataManager.SetBool( _key + "_" + isunlcokKey, _isunlcok ); 
                    }
                             }
        }
        /// <summary>
        /// isPass
        /// </summary>
        /// <value>The is pass.</value>
        public bool isPass
        {
            get
            {
                return _isPass;
            }
            set
            {
                                    // With key "Forest" the saved entry is "Forest_isPass".
                                    // Setting true twice in a row calls SetBool only once.
                                    if (_isPass != value)
                    {
                        _isPass = value;
                        GDEDataManager.SetBool( _key + "_" + isPassKey, _isPass ); 
                    }
                             }
        }
        /// <summary>
        /// money
        /// </summary>
        /// <value>The money.</value>
        public int money
        {
            get
            {
                return _money;
            }
            set
            {
                                    // Example: money going from 0 to 120 calls
                                    // SetInt("<key>_money", 120). Assigning 120 again skips the
                                    // call because the values are equal.
                                    if (_money != value)
                    {
                        _money = value;
                        GDEDataManager.SetInt( _key + "_" + moneyKey, _money ); 
                    }
                             }
        }
        /// <summary>
        /// watchad
        /// </summary>
        /// <value>The watchad.</value>
        public int watchad
        {
            get
            {
                return _watchad;
            }
            set
            {
                                    // Same change-only write for watchad, saved with SetInt under
                                    // "<key>_watchad".
                                    if (_watchad != value)
                    {
                        _watchad = value;
                        GDEDataManager.SetInt( _key + "_" + watchadKey, _watchad ); 
                    }
                             }
        }
        /// <summary>
        /// itemSkin
        /// </summary>
        /// <value>The item skin.</value>
        public int itemSkin
        {
            get
            {
                return _itemSkin;
            }
            set
            {
                                    // itemSkin is saved as an int under "<key>_itemSkin".
                                    // Reassigning the number already held writes nothing.
                                    if (_itemSkin != value)
                    {
                        _itemSkin = value;
                        GDEDataManager.SetInt( _key + "_" + itemSkinKey, _itemSkin ); 
                    }
                             }
        }
        /// <summary>
        /// weathIndex
        /// </summary>
        /// <value>The weath index.</value>
        public int weathIndex
        {
            get
            {
                return _weathIndex;
            }
            set
            {
                                    // weathIndex is saved with SetInt under "<key>_weathIndex".
                                    // Only a value that differs from the field reaches storage.
                                    if (_weathIndex != value)
                    {
                        _weathIndex = value;
                        GDEDataManager.SetInt( _key + "_" + weathIndexKey, _weathIndex ); 
                    }
                             }
        }
        /// <summary>
        /// completeReward
        /// </summary>
        /// <value>The complete reward.</value>
        public int completeReward
        {
            get
            {
                return _completeReward;
            }
            set
            {
                                    // Same rule: completeReward going from 0 to 300 writes
                                    // "<key>_completeReward" = 300 once, and a repeat of 300 is
                                    // ignored.
                                    if (_completeReward != value)
                    {
                        _completeReward = value;
                        GDEDataManager.SetInt( _key + "_" + completeRewardKey, _completeReward ); 
                    }
                             }
        }
        /// <summary>
        /// light
        /// </summary>
        /// <value>The light.</value>
        public float light
        {
            get
            {
                return _light;
            }
            set
            {
                                    // The float is compared with exact !=, so 0.5f to 0.50001f
                                    // still counts as a change and writes. NaN never equals
                                    // itself, so assigning NaN writes on every assignment.
                                    if (_light != value)
                    {
                        _light = value;
                        GDEDataManager.SetFloat( _key + "_" + lightKey, _light ); 
                    }
                             }
        }
        /// <summary>
        /// sceneName
        /// </summary>
        /// <value>The name of the scene.</value>
        public string sceneName
        {
            get
            {
                return _sceneName;
            }
            set
            {
                                    // String != compares contents in C#, so an equal string held
                                    // in a different instance does not write. null and "" count as
                                    // different values, so switching between them writes.
                                    if (_sceneName != value)
                    {
                        _sceneName = value;
                        GDEDataManager.SetString( _key + "_" + sceneNameKey, _sceneName ); 
                    }
                             }
        }
        /// <summary>
        /// usd
        /// </summary>
        /// <value>The usd.</value>
        public string usd
        {
            get
            {
                return _usd;
            }
            set
            {
                                    // usd is saved with SetString under "<key>_usd" whenever the
                                    // text changes. A null value is handed to SetString as it is.
                                    if (_usd != value)
                    {
                        _usd = value;
                        GDEDataManager.SetString( _key + "_" + usdKey, _usd ); 
                    }
                             }
        }
        /// <summary>
        /// paykey
        /// </summary>
        /// <value>The paykey.</value>
        public string paykey
        {
            get
            {
                return _paykey;
            }
            set
            {
                                    // paykey uses the same content comparison and is saved under
                                    // "<key>_paykey".
                                    if (_paykey != value)
                    {
                        _paykey = value;
                        GDEDataManager.SetString( _key + "_" + paykeyKey, _paykey ); 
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
                                    // icon is written to "<key>_icon" only when its text differs
                                    // from the stored field.
                                    if (_icon != value)
                    {
                        _icon = value;
                        GDEDataManager.SetString( _key + "_" + iconKey, _icon ); 
                    }
                             }
        }
        /// <summary>
        /// roadTexture
        /// </summary>
        /// <value>The road texture.</value>
        public string roadTexture
        {
            get
            {
                return _roadTexture;
            }
            set
            {
                                    // roadTexture is saved under "<key>_roadTexture" on change.
                                    if (_roadTexture != value)
                    {
                        _roadTexture = value;
                        GDEDataManager.SetString( _key + "_" + roadTextureKey, _roadTexture ); 
                    }
                             }
        }
        /// <summary>
        /// cliffTexture
        /// </summary>
        /// <value>The cliff texture.</value>
        public string cliffTexture
        {
            get
            {
                return _cliffTexture;
            }
            set
            {
                                    // cliffTexture is saved under "<key>_cliffTexture" on change.
                                    if (_cliffTexture != value)
                    {
                        _cliffTexture = value;
                        GDEDataManager.SetString( _key + "_" + cliffTextureKey, _cliffTexture ); 
                    }
                             }
        }
        /// <summary>
        /// groundTexture
        /// </summary>
        /// <value>The ground texture.</value>
        public string groundTexture
        {
            get
            {
                return _groundTexture;
            }
            set
            {
                                    // groundTexture is saved under "<key>_groundTexture" on
                                    // change.
                                    if (_groundTexture != value)
                    {
                        _groundTexture = value;
                        GDEDataManager.SetString( _key + "_" + groundTextureKey, _groundTexture ); 
                    }
                             }
        }
        /// <summary>
        /// twoTexture
        /// </summary>
        /// <value>The two texture.</value>
        public string twoTexture
        {
            get
            {
                return _twoTexture;
            }
            set
            {
                                    // twoTexture is saved under "<key>_twoTexture" on change.
                                    if (_twoTexture != value)
                    {
                        _twoTexture = value;
                        GDEDataManager.SetString( _key + "_" + twoTextureKey, _twoTexture ); 
                    }
                             }
        }
        /// <summary>
        /// bottomTexture
        /// </summary>
        /// <value>The bottom texture.</value>
        public string bottomTexture
        {
            get
            {
                return _bottomTexture;
            }
            set
            {
                                    // bottomTexture is saved under "<key>_bottomTexture" on
                                    // change.
                                    if (_bottomTexture != value)
                    {
                        _bottomTexture = value;
                        GDEDataManager.SetString( _key + "_" + bottomTextureKey, _bottomTexture ); 
                    }
                             }
        }
        /// <summary>
        /// info
        /// </summary>
        /// <value>The info.</value>
        public string info
        {
            get
            {
                return _info;
            }
            set
            {
                                    // info is saved under "<key>_info" when its text changes.
                                    if (_info != value)
                    {
                        _info = value;
                        GDEDataManager.SetString( _key + "_" + infoKey, _info ); 
                    }
                             }
        }
        /// <summary>
        /// sceneShowName
        /// </summary>
        /// <value>The name of the scene show.</value>
        public string sceneShowName
        {
            get
            {
                return _sceneShowName;
            }
            set
            {
                                    // sceneShowName is saved under "<key>_sceneShowName" when its
                                    // text changes.
                                    if (_sceneShowName != value)
                    {
                        _sceneShowName = value;
                        GDEDataManager.SetString( _key + "_" + sceneShowNameKey, _sceneShowName ); 
                    }
                             }
        }
        /// <summary>
        /// showName
        /// </summary>
        /// <value>The name of the show.</value>
        public string showName
        {
            get
            {
                return _showName;
            }
            set
            {
                                    // showName is saved under "<key>_showName" when its text
                                    // changes.
                                    if (_showName != value)
                    {
                        _showName = value;
                        GDEDataManager.SetString( _key + "_" + showNameKey, _showName ); 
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
                                    // For a class type, != is reference inequality unless
                                    // GDEUnLockItemData overloads it. In that case, changing
                                    // fields on the same item object does not pass this check and
                                    // writes nothing here.
                                    if (_unLockItem != value)
                    {
                        _unLockItem = value;
                        // SetCustom saves the item under "<key>_unLockItem", the same slot
                        // LoadFromSavedData reads back with GetCustom.
                        GDEDataManager.SetCustom<GDEUnLockItemData>( _key + "_" + unLockItemKey, _unLockItem ); 
                    }
                             }
        }

        // Takes the entry's key and its definition dictionary and fills every field from that
        // dictionary. It then calls LoadFromSavedData so stored values can replace them. ResetAll
        // calls it with the dictionary that GDEDataManager.Get returns.
        public override void LoadFromDict(string dataKey, Dictionary<string, object> dict)
        {
            // The key is assigned before any branch, so both the null path and LoadFromSavedData
            // build storage keys for the entry being loaded.
            _key = dataKey;
            // Without a dictionary, the fields keep their present values and only saved data is
            // consulted.
            if ( dict == null )
            {
                LoadFromSavedData( dataKey );
                return;
            }
                                                 // The out arguments target the backing fields
                                                 // directly. No setter runs, so loading issues no Set
                                                 // calls back to storage.
                                                 dict.TryGetBool( isunlcokKey, out _isunlcok);  
                                                dict.TryGetBool( isPassKey, out _isPass);  
                                                dict.TryGetInt( moneyKey, out _money);  
                                                dict.TryGetInt( watchadKey, out _watchad);  
                                                dict.TryGetInt( itemSkinKey, out _itemSkin);  
                                                dict.TryGetInt( weathIndexKey, out _weathIndex);  
                                                dict.TryGetInt( completeRewardKey, out _completeReward);  
                                                // light is the only field read with TryGetFloat. The
                                                // other scalars use the bool or int reader matching
                                                // their field type.
                                                dict.TryGetFloat( lightKey, out _light);  
                                                dict.TryGetString( sceneNameKey, out _sceneName);  
                                                dict.TryGetString( usdKey, out _usd);  
                                                dict.TryGetString( paykeyKey, out _paykey);  
                                                dict.TryGetString( iconKey, out _icon);  
                                                dict.TryGetString( roadTextureKey, out _roadTexture);  
                                                dict.TryGetString( cliffTextureKey, out _cliffTexture);  
                                                dict.TryGetString( groundTextureKey, out _groundTexture);  
                                                dict.TryGetString( twoTextureKey, out _twoTexture);  
                                                dict.TryGetString( bottomTextureKey, out _bottomTexture);  
                                                dict.TryGetString( infoKey, out _info);  
                                                dict.TryGetString( sceneShowNameKey, out _sceneShowName);  
                                                dict.TryGetString( showNameKey, out _showName);  
                                    // The dictionary holds the linked item's key as a string, not
                                    // the item itself.
                                    string unLockItemTempKey;
            dict.TryGetString( unLockItemKey, out unLockItemTempKey );
            // That key is looked up in GDEDataManager.DataDictionary to produce the
            // GDEUnLockItemData held in _unLockItem.
            dict.TryGetCustom<GDEUnLockItemData>( GDEDataManager.DataDictionary, unLockItemTempKey, out _unLockItem );
                                    // Runs after the dictionary reads so each saved-data lookup
                                    // receives the dictionary value as its second argument.
                                    // Swapping the two steps would let the dictionary overwrite
                                    // the saved values.
                                    LoadFromSavedData( dataKey );
        }
        
        // Rereads every field from GDEDataManager using keys built as dataKey + "_" + field key,
        // for example "Forest_money". Each call gets the field's current value as its second
        // argument, and the result is assigned back to the field.
        public override void LoadFromSavedData(string dataKey)
        {
            _key = dataKey;
                                                // When called on its own, as in LoadFromDict's null
                                                // branch, each Get receives whatever the field held
                                                // before, not a dictionary value.
                                                _isunlcok                   = GDEDataManager.GetBool( _key + "_" + isunlcokKey, _isunlcok );
                                                _isPass                   = GDEDataManager.GetBool( _key + "_" + isPassKey, _isPass );
                                                _money                   = GDEDataManager.GetInt( _key + "_" + moneyKey, _money );
                                                _watchad                   = GDEDataManager.GetInt( _key + "_" + watchadKey, _watchad );
                                                _itemSkin                   = GDEDataManager.GetInt( _key + "_" + itemSkinKey, _itemSkin );
                                                _weathIndex                   = GDEDataManager.GetInt( _key + "_" + weathIndexKey, _weathIndex );
                                                _completeReward                   = GDEDataManager.GetInt( _key + "_" + completeRewardKey, _completeReward );
                                                _light                   = GDEDataManager.GetFloat( _key + "_" + lightKey, _light );
                                                _sceneName                   = GDEDataManager.GetString( _key + "_" + sceneNameKey, _sceneName );
                                                _usd                   = GDEDataManager.GetString( _key + "_" + usdKey, _usd );
                                                _paykey                   = GDEDataManager.GetString( _key + "_" + paykeyKey, _paykey );
                                                _icon                   = GDEDataManager.GetString( _key + "_" + iconKey, _icon );
                                                _roadTexture                   = GDEDataManager.GetString( _key + "_" + roadTextureKey, _roadTexture );
                                                _cliffTexture                   = GDEDataManager.GetString( _key + "_" + cliffTextureKey, _cliffTexture );
                                                _groundTexture                   = GDEDataManager.GetString( _key + "_" + groundTextureKey, _groundTexture );
                                                _twoTexture                   = GDEDataManager.GetString( _key + "_" + twoTextureKey, _twoTexture );
                                                _bottomTexture                   = GDEDataManager.GetString( _key + "_" + bottomTextureKey, _bottomTexture );
                                                _info                   = GDEDataManager.GetString( _key + "_" + infoKey, _info );
                                                _sceneShowName                   = GDEDataManager.GetString( _key + "_" + sceneShowNameKey, _sceneShowName );
                                                _showName                   = GDEDataManager.GetString( _key + "_" + showNameKey, _showName );
                                                // The linked item comes from saved data under
                                                // "<key>_unLockItem" via GetCustom, matching what
                                                // the property setter writes with SetCustom.
                                                _unLockItem               = GDEDataManager.GetCustom<GDEUnLockItemData>( _key + "_" + unLockItemKey, _unLockItem );
                            }
        
                                    //
        // isunlcok Methods
        //
        public void Reset_isunlcok()
        {
            // Asks GDEDataManager to reset this entry's isunlcok value. The entry key and field
            // name are passed separately, not as the combined key the setters use.
            GDEDataManager.ResetToDefault( _key, isunlcokKey );
    
            Dictionary<string, object> dict;
            // Fetches this entry's definition dictionary so the field can be refilled from it.
            GDEDataManager.Get( _key, out dict );
            // Writes the backing field directly, skipping the setter, so no new SetBool follows
            // the reset.
            dict.TryGetBool( isunlcokKey, out _isunlcok);        
        }
        //
        // isPass Methods
        //
        public void Reset_isPass()
        {
            // Same three steps as Reset_isunlcok: reset storage, fetch the definition, then reread
            // this one field.
            GDEDataManager.ResetToDefault( _key, isPassKey );
    
            Dictionary<string, object> dict;
            GDEDataManager.Get( _key, out dict );
            dict.TryGetBool( isPassKey, out _isPass);        
        }
        //
        // money Methods
        //
        public void Reset_money()
        {
            // money is reread with TryGetInt, so after the reset the field holds the definition's
            // number.
            GDEDataManager.ResetToDefault( _key, moneyKey );
    
            Dictionary<string, object> dict;
            GDEDataManager.Get( _key, out dict );
            dict.TryGetInt( moneyKey, out _money);        
        }
        //
        // watchad Methods
        //
        public void Reset_watchad()
        {
            // Resets and rereads only watchad. Other fields of the entry keep their current
            // values.
            GDEDataManager.ResetToDefault( _key, watchadKey );
    
            Dictionary<string, object> dict;
            GDEDataManager.Get( _key, out dict );
            dict.TryGetInt( watchadKey, out _watchad);        
        }
        //
        // itemSkin Methods
        //
        public void Reset_itemSkin()
        {
            // Resets and rereads only itemSkin, following the same order.
            GDEDataManager.ResetToDefault( _key, itemSkinKey );
    
            Dictionary<string, object> dict;
            GDEDataManager.Get( _key, out dict );
            dict.TryGetInt( itemSkinKey, out _itemSkin);        
        }
        //
        // weathIndex Methods
        //
        public void Reset_weathIndex()
        {
            // Resets and rereads only weathIndex.
            GDEDataManager.ResetToDefault( _key, weathIndexKey );
    
            Dictionary<string, object> dict;
            GDEDataManager.Get( _key, out dict );
            dict.TryGetInt( weathIndexKey, out _weathIndex);        
        }
        //
        // completeReward Methods
        //
        public void Reset_completeReward()
        {
            // Resets and rereads only completeReward.
            GDEDataManager.ResetToDefault( _key, completeRewardKey );
    
            Dictionary<string, object> dict;
            GDEDataManager.Get( _key, out dict );
            dict.TryGetInt( completeRewardKey, out _completeReward);        
        }
        //
        // light Methods
        //
        public void Reset_light()
        {
            // Same pattern for the float field. The reread uses TryGetFloat to match its type.
            GDEDataManager.ResetToDefault( _key, lightKey );
    
            Dictionary<string, object> dict;
            GDEDataManager.Get( _key, out dict );
            dict.TryGetFloat( lightKey, out _light);        
        }
        //
        // sceneName Methods
        //
        public void Reset_sceneName()
        {
            // Resets sceneName and refills it from the definition's string.
            GDEDataManager.ResetToDefault( _key, sceneNameKey );
    
            Dictionary<string, object> dict;
            GDEDataManager.Get( _key, out dict );
            dict.TryGetString( sceneNameKey, out _sceneName);        
        }
        //
        // usd Methods
        //
        public void Reset_usd()
        {
            // Resets usd and refills it from the definition.
            GDEDataManager.ResetToDefault( _key, usdKey );
    
            Dictionary<string, object> dict;
            GDEDataManager.Get( _key, out dict );
            dict.TryGetString( usdKey, out _usd);        
        }
        //
        // paykey Methods
        //
        public void Reset_paykey()
        {
            // Resets paykey and refills it from the definition.
            GDEDataManager.ResetToDefault( _key, paykeyKey );
    
            Dictionary<string, object> dict;
            GDEDataManager.Get( _key, out dict );
            dict.TryGetString( paykeyKey, out _paykey);        
        }
        //
        // icon Methods
        //
        public void Reset_icon()
        {
            // Resets icon and refills it from the definition.
            GDEDataManager.ResetToDefault( _key, iconKey );
    
            Dictionary<string, object> dict;
            GDEDataManager.Get( _key, out dict );
            dict.TryGetString( iconKey, out _icon);        
        }
        //
        // roadTexture Methods
        //
        public void Reset_roadTexture()
        {
            // Resets roadTexture and refills it from the definition.
            GDEDataManager.ResetToDefault( _key, roadTextureKey );
    
            Dictionary<string, object> dict;
            GDEDataManager.Get( _key, out dict );
            dict.TryGetString( roadTextureKey, out _roadTexture);        
        }
        //
        // cliffTexture Methods
        //
        public void Reset_cliffTexture()
        {
            // Resets cliffTexture and refills it from the definition.
            GDEDataManager.ResetToDefault( _key, cliffTextureKey );
    
            Dictionary<string, object> dict;
            GDEDataManager.Get( _key, out dict );
            dict.TryGetString( cliffTextureKey, out _cliffTexture);        
        }
        //
        // groundTexture Methods
        //
        public void Reset_groundTexture()
        {
            // Resets groundTexture and refills it from the definition.
            GDEDataManager.ResetToDefault( _key, groundTextureKey );
    
            Dictionary<string, object> dict;
            GDEDataManager.Get( _key, out dict );
            dict.TryGetString( groundTextureKey, out _groundTexture);        
        }
        //
        // twoTexture Methods
        //
        public void Reset_twoTexture()
        {
            // Resets twoTexture and refills it from the definition.
            GDEDataManager.ResetToDefault( _key, twoTextureKey );
    
            Dictionary<string, object> dict;
            GDEDataManager.Get( _key, out dict );
            dict.TryGetString( twoTextureKey, out _twoTexture);        
        }
        //
        // bottomTexture Methods
        //
        public void Reset_bottomTexture()
        {
            // Resets bottomTexture and refills it from the definition.
            GDEDataManager.ResetToDefault( _key, bottomTextureKey );
    
            Dictionary<string, object> dict;
            GDEDataManager.Get( _key, out dict );
            dict.TryGetString( bottomTextureKey, out _bottomTexture);        
        }
        //
        // info Methods
        //
        public void Reset_info()
        {
            // Resets info and refills it from the definition.
            GDEDataManager.ResetToDefault( _key, infoKey );
    
            Dictionary<string, object> dict;
            GDEDataManager.Get( _key, out dict );
            dict.TryGetString( infoKey, out _info);        
        }
        //
        // sceneShowName Methods
        //
        public void Reset_sceneShowName()
        {
            // Resets sceneShowName and refills it from the definition.
            GDEDataManager.ResetToDefault( _key, sceneShowNameKey );
    
            Dictionary<string, object> dict;
            GDEDataManager.Get( _key, out dict );
            dict.TryGetString( sceneShowNameKey, out _sceneShowName);        
        }
        //
        // showName Methods
        //
        public void Reset_showName()
        {
            // Resets showName and refills it from the definition.
            GDEDataManager.ResetToDefault( _key, showNameKey );
    
            Dictionary<string, object> dict;
            GDEDataManager.Get( _key, out dict );
            dict.TryGetString( showNameKey, out _showName);        
        }
        //
        // unLockItem Methods
        //
        public void Reset_unLockItem()
        {
            // Resets the stored link for this entry before rebuilding it.
            GDEDataManager.ResetToDefault( _key, unLockItemKey );
    
            Dictionary<string, object> dict;
            GDEDataManager.Get( _key, out dict );
            string tempKey;
            // As in LoadFromDict, the definition supplies only the linked item's key, which the
            // next line resolves.
            dict.TryGetString( unLockItemKey, out tempKey );
            dict.TryGetCustom<GDEUnLockItemData>( GDEDataManager.DataDictionary, tempKey, out _unLockItem );
                        // Assigns through the property. If GetCustom returns a different object
                        // than the one just resolved, the setter saves it with SetCustom; if the
                        // same object comes back, nothing is written.
                        unLockItem = GDEDataManager.GetCustom<GDEUnLockItemData>( _key + "_" + unLockItemKey, _unLockItem );
            // Cascades the reset into the linked item, so its own saved values return to their
            // defaults as well.
            unLockItem.ResetAll();
        }
        /// <summary>
        /// Resets all.
        /// </summary>
        public void ResetAll()
        {
            // Resets the saved values of all 21 fields, the link included, before reloading. The
            // order differs from the declaration order, but each key appears once.
            GDEDataManager.ResetToDefault( _key, isunlcokKey );
            GDEDataManager.ResetToDefault( _key, unLockItemKey );
            GDEDataManager.ResetToDefault( _key, sceneNameKey );
            GDEDataManager.ResetToDefault( _key, moneyKey );
            GDEDataManager.ResetToDefault( _key, watchadKey );
            GDEDataManager.ResetToDefault( _key, usdKey );
            GDEDataManager.ResetToDefault( _key, paykeyKey );
            GDEDataManager.ResetToDefault( _key, iconKey );
            GDEDataManager.ResetToDefault( _key, roadTextureKey );
            GDEDataManager.ResetToDefault( _key, cliffTextureKey );
            GDEDataManager.ResetToDefault( _key, groundTextureKey );
            GDEDataManager.ResetToDefault( _key, twoTextureKey );
            GDEDataManager.ResetToDefault( _key, bottomTextureKey );
            GDEDataManager.ResetToDefault( _key, itemSkinKey );
            GDEDataManager.ResetToDefault( _key, lightKey );
            GDEDataManager.ResetToDefault( _key, infoKey );
            GDEDataManager.ResetToDefault( _key, sceneShowNameKey );
            GDEDataManager.ResetToDefault( _key, weathIndexKey );
            GDEDataManager.ResetToDefault( _key, completeRewardKey );
            GDEDataManager.ResetToDefault( _key, isPassKey );
            GDEDataManager.ResetToDefault( _key, showNameKey );
                        // Runs after the plain resets to cascade into the linked item. The storage
                        // reset for unLockItemKey therefore runs a second time inside it.
                        Reset_unLockItem();
            
            Dictionary<string, object> dict;
            GDEDataManager.Get( _key, out dict );
            // Final reload: fields come from the definition first, then from whatever saved data
            // remains after the resets.
            LoadFromDict( _key, dict );
        }
            }
}
