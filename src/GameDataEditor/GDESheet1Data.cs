/** GENERATED CODE - DO NOT MODIFY */

using System.Collections.Generic;
using UnityEngine;

namespace GameDataEditor
{
    /// <summary>
    /// Unlike the other data classes here, this class has no Serializable attribute and its fields
    /// carry no SerializeField. Unity's serializer therefore does not store these values, and they
    /// exist only through the load methods and setters.
    /// </summary>
    public class GDESheet1Data : IGDEData
    {

        /// <summary>
        /// Leaves the key empty. Assign it through the other constructor or a load method before
        /// using setters or resets.
        /// </summary>
        public GDESheet1Data()
        {
            _key = string.Empty;
        }
        
        /// <summary>
        /// Stores only the key. The fields keep their C# defaults (false, 0, 0f) until a load
        /// method runs.
        /// </summary>
        public GDESheet1Data(string key)
        {
            _key = key;
        }
        
        
        private bool _isunlcok;
        /// <summary>
        /// Each ...Key string names its value in the definition dictionary and ends its saved-data
        /// key, as in "&lt;key&gt;_hp".
        /// </summary>
        private static string isunlcokKey = "isunlcok";
        
        private int _hp;
        private static string hpKey = "hp";
        
        private float _Time;
        /// <summary>
        /// Unlike the other key strings, this one starts with a capital letter. Both lookups use
        /// this exact string.
        /// </summary>
        private static string TimeKey = "Time";
        
        private float _g3st;
        private static string g3stKey = "g3st";
        
        private float _g2st;
        private static string g2stKey = "g2st";
        
        private float _g1st;
        private static string g1stKey = "g1st";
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
                                    // Change-only write: flipping false to true calls
                                    // SetBool("<key>_isunlcok", true) once. Repeating true does
                                    // nothing.
                                    if (_isunlcok != value)
                    {
                        _isunlcok = value;
                        GDEDataManager.SetBool( _key + "_" + isunlcokKey, _isunlcok ); 
                    }
                             }
        }
        /// <summary>
        /// hp
        /// </summary>
        /// <value>The hp.</value>
        public int hp
        {
            get
            {
                return _hp;
            }
            set
            {
                                    // hp going from 100 to 80 writes SetInt("<key>_hp", 80).
                                    // Setting 80 again makes no call.
                                    if (_hp != value)
                    {
                        _hp = value;
                        GDEDataManager.SetInt( _key + "_" + hpKey, _hp ); 
                    }
                             }
        }
        /// <summary>
        /// Time
        /// </summary>
        /// <value>The time.</value>
        public float Time
        {
            get
            {
                return _Time;
            }
            set
            {
                                    // Floats compare exactly: 1.0f to 1.0f skips the write, while
                                    // 1.0f to 1.01f writes "<key>_Time".
                                    if (_Time != value)
                    {
                        _Time = value;
                        GDEDataManager.SetFloat( _key + "_" + TimeKey, _Time ); 
                    }
                             }
        }
        /// <summary>
        /// g3st
        /// </summary>
        /// <value>The g3st.</value>
        public float g3st
        {
            get
            {
                return _g3st;
            }
            set
            {
                                    // g3st, g2st and g1st share this pattern, each saved with
                                    // SetFloat under its own key string only when the value
                                    // changes.
                                    if (_g3st != value)
                    {
                        _g3st = value;
                        GDEDataManager.SetFloat( _key + "_" + g3stKey, _g3st ); 
                    }
                             }
        }
        /// <summary>
        /// g2st
        /// </summary>
        /// <value>The g2st.</value>
        public float g2st
        {
            get
            {
                return _g2st;
            }
            set
            {
                                    // Saved under "<key>_g2st".
                                    if (_g2st != value)
                    {
                        _g2st = value;
                        GDEDataManager.SetFloat( _key + "_" + g2stKey, _g2st ); 
                    }
                             }
        }
        /// <summary>
        /// g1st
        /// </summary>
        /// <value>The g1st.</value>
        public float g1st
        {
            get
            {
                return _g1st;
            }
            set
            {
                                    // Saved under "<key>_g1st".
                                    if (_g1st != value)
                    {
                        _g1st = value;
                        GDEDataManager.SetFloat( _key + "_" + g1stKey, _g1st ); 
                    }
                             }
        }

        /// <summary>
        /// Fills the six fields from the definition dictionary, then lets LoadFromSavedData replace
        /// them with stored values. A null dictionary goes straight to saved data.
        /// </summary>
        public override void LoadFromDict(string dataKey, Dictionary<string, object> dict)
        {
            _key = dataKey;
            if ( dict == null )
            {
                LoadFromSavedData( dataKey );
                return;
            }
                                                 // The out arguments target the backing fields, so no
                                                 // setter runs and nothing is written during loading.
                                                 dict.TryGetBool( isunlcokKey, out _isunlcok);  
                                                dict.TryGetInt( hpKey, out _hp);  
                                                dict.TryGetFloat( TimeKey, out _Time);  
                                                dict.TryGetFloat( g3stKey, out _g3st);  
                                                dict.TryGetFloat( g2stKey, out _g2st);  
                                                dict.TryGetFloat( g1stKey, out _g1st);  
                                    // Must follow the dictionary reads, because each Get below
                                    // receives the dictionary value as its second argument.
                                    LoadFromSavedData( dataKey );
        }
        
        /// <summary>
        /// Builds each storage key as dataKey + "_" + field name and assigns the result back. With
        /// key "L1", for example, g1st is read from "L1_g1st".
        /// </summary>
        public override void LoadFromSavedData(string dataKey)
        {
            _key = dataKey;
                                                _isunlcok                   = GDEDataManager.GetBool( _key + "_" + isunlcokKey, _isunlcok );
                                                _hp                   = GDEDataManager.GetInt( _key + "_" + hpKey, _hp );
                                                _Time                   = GDEDataManager.GetFloat( _key + "_" + TimeKey, _Time );
                                                _g3st                   = GDEDataManager.GetFloat( _key + "_" + g3stKey, _g3st );
                                                _g2st                   = GDEDataManager.GetFloat( _key + "_" + g2stKey, _g2st );
                                                _g1st                   = GDEDataManager.GetFloat( _key + "_" + g1stKey, _g1st );
                            }
        
                                    //
        // isunlcok Methods
        //
        public void Reset_isunlcok()
        {
            // Resets the stored isunlcok, then rereads it from the definition dictionary into the
            // backing field without calling the setter.
            GDEDataManager.ResetToDefault( _key, isunlcokKey );
    
            Dictionary<string, object> dict;
            GDEDataManager.Get( _key, out dict );
            dict.TryGetBool( isunlcokKey, out _isunlcok);        
        }
        //
        // hp Methods
        //
        public void Reset_hp()
        {
            // The reread uses TryGetInt on the definition dictionary, not on saved data.
            GDEDataManager.ResetToDefault( _key, hpKey );
    
            Dictionary<string, object> dict;
            GDEDataManager.Get( _key, out dict );
            dict.TryGetInt( hpKey, out _hp);        
        }
        //
        // Time Methods
        //
        public void Reset_Time()
        {
            // Resets Time and refills it with TryGetFloat from the definition.
            GDEDataManager.ResetToDefault( _key, TimeKey );
    
            Dictionary<string, object> dict;
            GDEDataManager.Get( _key, out dict );
            dict.TryGetFloat( TimeKey, out _Time);        
        }
        //
        // g3st Methods
        //
        public void Reset_g3st()
        {
            GDEDataManager.ResetToDefault( _key, g3stKey );
    
            Dictionary<string, object> dict;
            GDEDataManager.Get( _key, out dict );
            dict.TryGetFloat( g3stKey, out _g3st);        
        }
        //
        // g2st Methods
        //
        public void Reset_g2st()
        {
            GDEDataManager.ResetToDefault( _key, g2stKey );
    
            Dictionary<string, object> dict;
            GDEDataManager.Get( _key, out dict );
            dict.TryGetFloat( g2stKey, out _g2st);        
        }
        //
        // g1st Methods
        //
        public void Reset_g1st()
        {
            GDEDataManager.ResetToDefault( _key, g1stKey );
    
            Dictionary<string, object> dict;
            GDEDataManager.Get( _key, out dict );
            dict.TryGetFloat( g1stKey, out _g1st);        
        }
        /// <summary>
        /// Resets all.
        /// </summary>
        public void ResetAll()
        {
            // Resets all six stored values. Each key is reset exactly once, though not in
            // declaration order.
            GDEDataManager.ResetToDefault( _key, isunlcokKey );
            GDEDataManager.ResetToDefault( _key, TimeKey );
            GDEDataManager.ResetToDefault( _key, g3stKey );
            GDEDataManager.ResetToDefault( _key, g2stKey );
            GDEDataManager.ResetToDefault( _key, g1stKey );
            GDEDataManager.ResetToDefault( _key, hpKey );
                        
            Dictionary<string, object> dict;
            GDEDataManager.Get( _key, out dict );
            // The reload restores every field from the definition and then from what saved data
            // still holds.
            LoadFromDict( _key, dict );
        }
            }
}
