using System.Collections.Generic;
using System.Linq;
using System.Collections; //for Hashtable
using System.Reflection; //for PropertyInfo
using System.Runtime.Serialization; //for DataContract and DataMember
using System.ComponentModel; //used for IDataErrorInfo


namespace CommonLib
{
    /// <summary>
    /// Summary description for BaseBusiness
    /// </summary>
    [DataContract]    
    public class BaseBusiness : IDataErrorInfo, IBaseBusiness 
    {
        /// <summary>
        /// flags whether the object has updated from database while has changed in MT
        /// </summary>
        private bool _isDirty = false;
        /// <summary>
        /// Serialized with the object so the changed flag survives a data contract round trip.
        /// </summary>
        [DataMember]
        public bool IsDirty
        {
            get
            {
                return _isDirty;
            }
            set
            {
                _isDirty = value;
            }
        }

        /// <summary>
        /// Keyed by column name and holding the message, and read by HasErrors, Error and the
        /// indexer.
        /// </summary>
        private Hashtable _validationErrors = new Hashtable();
        [DataMember]        
        public Hashtable ValidationErrors
        {
            get
            {
                return _validationErrors;
            }
            set
            {
                // Replacing the table swaps the errors that the indexer and HasErrors report; a
                // null value makes those lookups throw.
                _validationErrors = value;
            }
        }
        /// <summary>
        /// Validates given columnName and the message
        /// </summary>
        /// <param name="columnName">
        /// </param>
        /// <param name="msg">error message</param>

        protected void AddError(string columnName, string msg)
        {
            // The first message for a column wins; a later AddError for the same column is ignored
            // until RemoveError clears it.
            if (!_validationErrors.ContainsKey(columnName))
            {
                _validationErrors.Add(columnName, msg);
            }
        }
        /// <summary>
        /// RemoveError removes the error with given columnName (i.e) key
        /// </summary>
        /// <param name="columnName"></param>
        protected void RemoveError(string columnName)
        {
            // Removing a column that has no error is a no-op.
            if (_validationErrors.ContainsKey(columnName))
            {
                _validationErrors.Remove(columnName);
            }

        }
        /// <summary>
        /// This method checks whether any error 
        /// </summary>
        public virtual bool HasErrors
        {
            get
            {
                // True when at least one column has a stored message.
                return _validationErrors.Count > 0;
            }
        }
        /// <summary>
        ///  This is called from UI to interact to property only if error displays in listing page
        ///  WPF called error property to trigger data seams to be invalid usage is mentioned in order form
        /// </summary>
        public string Error
        {
            get 
            {
                if (_validationErrors.Count > 0)
                {
                    // The message uses ToString, so subclasses that override it get their own name
                    // here.
                    return string.Format("{0} data is invalid.", this.ToString());
                }
                else
                {
                    // Null means the object as a whole has no error.
                    return null;
                }
                
            }
        }
        /// <summary>
        /// Requires to implement when  IDataErrorInfo implemented
        /// important function used by WPF to identify at runtime for a panic occuring error
        /// to implement IDataErrorInfo interface
        /// </summary>
        /// <param name="columnName">colName from DB</param>
        /// <returns></returns>
        public string this[string columnName]
        {

            get 
            {
                //check the consitency and return error message.
                if (_validationErrors.ContainsKey(columnName))
                {
                    // Returns whatever object was stored as the message, converted with ToString.
                    return _validationErrors[columnName].ToString();
                }
                else
                {
                    // Null tells the binding that this column is valid.
                    return null;
                }
            }
            
        }
    }
}
