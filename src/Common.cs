/*
 * Declares the enums, delegates and interfaces that the rest of the application builds on. The
 * enums cover run context, exception handling, endpoint transport, access rights, price rounding,
 * report source and SMTP authentication. A set of void event delegates takes from zero to seven
 * arguments. The interfaces describe records, lookups, logon, small key-value stores, SMTP and
 * report settings, and contacts. IRecordKEY, IListable, ILookupable, IListLookupable, ISchedule
 * and IContact all extend IRecord, so any of them can be handled through its integer ID alone.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MELDADEX.APP.Core.Shared;
using System.Resources;
using System.Net;
using MELDADEX.APP.Core.Shared.Models;

namespace MELDADEX.APP.Common {
    #region Enums
    public enum ContextTypeEnum
    {
        Desktop = 0,
        Client = 1,
        Server = 2,
    }
    
    public enum ExceptionModeEnum
    {
        /// <summary>
        /// None is -1, below File at 0, so default(ExceptionModeEnum) and an uninitialised field
        /// are File, not None.
        /// </summary>
        None = -1,
        File = 0,
        Log = 1,
    }

    public enum EndpointTransportEnum
    {
        Local = 0,
        Tcp = 1,
        Http = 2,
    }

    /// <summary>
    /// Each value is a distinct power of two, so rights can be combined with bitwise OR into one
    /// int: View | Modify is 3, and (rights &amp; AccessTokenType.Delete) != 0 tests a single
    /// right. There is no [Flags] attribute, so ToString on a combined value such as 3 prints "3".
    /// </summary>
    public enum AccessTokenType: int
    {
        View = 1,
        Modify = 2,
        Create = 4,
        Delete = 8
    }

    public enum rrPriceRoundingMethod
    {
        Nearest = 0,
        Up = 1,
        Down = 2,
    }

    public enum ReportSourceEnum
    {
        File = 0,
        Inline = 1,
        Url = 2,
    }

    public enum SmtpAuthenticationMethod
    {
        Anonymous = 0,
        Default = 1,
        Custom = 2,
    }
    #endregion Enums

    /// <summary>
    /// These overloads differ only by generic arity, so GenericEventHandler&lt;int, string&gt; is a
    /// separate type from GenericEventHandler&lt;int&gt;; the set stops at seven parameters, t
    /// through z.
    /// </summary>
    public delegate void GenericEventHandler();
    public delegate void GenericEventHandler<T>(T t);
    public delegate void GenericEventHandler<T, U>(T t, U u);
    public delegate void GenericEventHandler<T, U, V>(T t, U u, V v);
    public delegate void GenericEventHandler<T, U, V, W>(T t, U u, V v, W w);
    public delegate void GenericEventHandler<T, U, V, W, X>(T t, U u, V v, W w, X x);
    public delegate void GenericEventHandler<T, U, V, W, X, Y>(T t, U u, V v, W w, X x, Y y);
    public delegate void GenericEventHandler<T, U, V, W, X, Y, Z>(T t, U u, V v, W w, X x, Y y, Z z);

    #region Interfaces
    public interface IRecord
    {
        int ID { get; }
    }

    public interface IRecordKEY : IRecord
    {
        string KEY { get; }
    }
    
    public interface IListable : IRecord
    {
        string Title { get; }
        object Tag { get; }
    }
    
    public interface ILookupable : IRecord
    {
        String LookupCode { get; }
        String LookupName { get; }
    }
    
    public interface IListLookupable : ILookupable, IRecord
    {
        String LookupGroup { get; }
        bool LookupBlocked { get; }
    }
    
    public interface ISchedule : IRecord
    {
        String Description { get; }
    }
    
    /// <summary>
    /// Combines the Logon call with password-reset, failed-attempt and lockout members; Logon and
    /// CashierDetails both take a System.Net.NetworkCredential.
    /// </summary>
    public interface IContextLogon
    {
        bool LogonEnabled { get; }
        void Logon(System.Net.NetworkCredential credential);
        
        bool PasswordResetFlag { get; }
        void updateCashier(string NUMBER, string Password, bool updatePasswordResetFlag, int intFailedLogonAttempts);
        DataTable PasswordconfigDetails();
        List<string> CashierDetails(NetworkCredential credential);
        void updateFailedLogonAttemptsAfterLockOutPeriod();
    }

    /// <summary>
    /// IMiniPool, IMiniCache and IDataStore share the same string-keyed Add and Remove shape; the
    /// pool reads with Pick, while the other two read with Get.
    /// </summary>
    public interface IMiniPool
    {
        void Add(string key, object value);
        void Remove(string key);
        object Pick(string key);
    }

    public interface IMiniCache
    {
        void Add(string key, object value);
        void Remove(string key);
        object Get(string key);
    }

    public interface IDataStore
    {
        void Add(string key, object value);
        void Remove(string key);
        object Get(string key);
    }

    public interface ISmtpConnection
    {
        string      Server      { get; }
        int         Port        { get; }
        string      EMail       { get; }
        SmtpAuthenticationMethod Authentication { get; }
        NetworkCredential Credential { get; }
        bool        RequireSecureConnection { get; }
    }

    public interface IReportSource
    {
        ReportSourceEnum Source { get; }
        string Template { get; }
        void Validate(bool design);
    }

    public interface IServerConnectionAdmin
    {
        rrServerConnection GetConnection();
        void UpdateConnection(rrServerConnection connection);
        void TestConnection(rrServerConnection connection);
    }

    #region Contact

    /// <summary>
    /// Exposes flat name and company strings alongside the structured DetailName and Address, so
    /// callers can use either form.
    /// </summary>
    public interface IContact : IRecord
    {
        String Number { get; }
        
        String Name { get; }
        String FullName { get; }
        String JobTitle { get; }
        String Company { get; }
        
        IContactName DetailName { get; }
        IContactAddress Address { get; }
    }
    
    public interface ICompany
    {
        String Name { get; }
        String VATRegNumber { get; }
        IContactAddress Address { get; }
    }
        
    public interface IContactName
    {
        String Title { get; }
        String First { get; }
        String Middle { get; }
        String Last { get; }
        String Suffix { get; }
    }
    
    /// <summary>
    /// Parameters follow the same order as the IContactName members: title, first, middle, last,
    /// suffix.
    /// </summary>
    public delegate void SetContactName(string title, string first, string middle, string last, string suffix);
    
    public interface IContactAddress
    {
        String Address1 { get; }
        String Address2 { get; }
        String City { get; }
        String State { get; }
        String Zip { get; }
        String Country { get; }
        String Phone { get; }
        String Mobile { get; }
        String Fax { get; }
        String EMail { get; }
        String HomePage { get; }
        String IM { get; }
    }
    
    /// <summary>
    /// Takes a single string value, unlike SetContactName, which takes all name parts at once.
    /// </summary>
    public delegate void SetContactPhone(string value);
    #endregion Contact
    #endregion Interfaces
}
