/*
 * Defines stored-account persistence in two layers. AccountStore offers fetch, store and remove,
 * each taking separate success and failure delegates, while AccountStoreDataSource only reads or
 * writes the whole account list and reports back through one listener object. On success, both
 * callback styles hand back a full account list.
 */
using System.Collections.Generic;

namespace Play.Accountstore.Model
{
    public delegate void OnSuccessDelegate(List<StoredAccount> accounts);
    /// <summary>
    /// The error is nullable, so a failure can arrive without an error code.
    /// </summary>
    public delegate void OnFailDelegate(AccountStoreError? error);

    public interface AccountStore 
    {
        void fetchAccounts(OnSuccessDelegate successDelegate, OnFailDelegate failDelegate);
        void storeAccount(StoredAccount account, OnSuccessDelegate successDelegate, OnFailDelegate failDelegate);
        void removeAccount(StoredAccount account, OnSuccessDelegate successDelegate, OnFailDelegate failDelegate);
    }

    public interface AccountStoreCompletionListener
    {
        void onSuccess(List<StoredAccount> accounts);
        void onFail(AccountStoreError? error);
    }

    public interface AccountStoreDataSource
    {
        void fetchAccountList(AccountStoreCompletionListener completionListener);
        void saveAccountList(List<StoredAccount> accounts, AccountStoreCompletionListener completionListener);
    }

    public enum AccountStoreError
    {
        UNKNOWN_ERROR,
        DATA_SOURCE_READ_ERROR,
        DATA_SOURCE_WRITE_ERROR
    }
}
