using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using TWS_Database;
using TWS_Logger;
using TWS_Stats;
using TWS_Constants;
using TWS_Context;
using TWS_Factory;

namespace TWS_UserWebSvc
{
    [ServiceContract(ConfigurationName = "TWS_UserWebSvc.IUserService")]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface IUserService
    {
        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Method for compatibility test. </summary>
        ///
        /// <param name="username"> The username. </param>
        ///
        /// <returns>   The test. </returns>
        ///-------------------------------------------------------------------------------------------------

        [OperationContract]
		string TWS_Test(string username);
		            
        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Gets the token of a user. </summary>
        ///
        /// <param name="username">     The username. </param>
        /// <param name="password">     The password. </param>
        ///
        /// <returns>   A CToken. </returns>
        ///-------------------------------------------------------------------------------------------------

        [OperationContract]
		CToken TWS_GetMyToken(string username, string password);
		
		        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Gets my profile. </summary>
        ///
        /// <param name="guidToken">    The unique identifier token. </param>
        ///
        /// <returns>   My profile. </returns>
        ///-------------------------------------------------------------------------------------------------

        [OperationContract]
		CUserProfile TWS_GetMyProfile(string guidToken);
		        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Sets a parameters for user. </summary>
        ///
        /// <param name="guidToken">        The unique identifier token. </param>
        /// <param name="miniParameters">   Options for controlling the operation. </param>
        ///
        /// <returns>   An int. </returns>
        ///-------------------------------------------------------------------------------------------------

        [OperationContract]
		int TWS_SetParametersForUser(string guidToken, CMiniParameter[] miniParameters);
		
		        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Gets my contacts lists. </summary>
        ///
        /// <param name="guidToken">    The unique identifier token. </param>
        ///
        /// <returns>   my contacts lists. </returns>
        ///-------------------------------------------------------------------------------------------------

        [OperationContract]
		CContactsList[] TWS_GetMyContactsLists(string guidToken);
        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Gets my peoples. </summary>
        ///
        /// <param name="guidToken">    The unique identifier token. </param>
        ///
        /// <returns>   My peoples. </returns>
        ///-------------------------------------------------------------------------------------------------

		[OperationContract]
		CContact[] TWS_GetMyPeople(string guidToken);
		
		        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Gets my directories. </summary>
        ///
        /// <param name="guidToken">    The unique identifier token. </param>
        ///
        /// <returns>   My directories. </returns>
        ///-------------------------------------------------------------------------------------------------

        [OperationContract]
		CDirectory[] TWS_GetMyDirectories(string guidToken);

        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Returns the URI where to send an alert using Push. </summary>
        ///
        /// <param name="guidToken">    The unique identifier token. </param>
        ///
        /// <returns>   The alerter. </returns>
        ///-------------------------------------------------------------------------------------------------

        [OperationContract]
        String TWS_GetMyAlerter(string guidToken);
		
		        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Gets the user profiles. </summary>
        ///
        /// <param name="guidToken">    The unique identifier token. </param>
        ///
        /// <returns>   The profiles. </returns>
        ///-------------------------------------------------------------------------------------------------

        [OperationContract]
		CProfile[] TWS_GetProfiles(string guidToken);
		
		        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Sets the active profile. </summary>
        ///
        /// <param name="guidToken">    The unique identifier token. </param>
        /// <param name="guidProfile">  The unique identifier profile. </param>
        ///
        /// <returns>   A CResult. </returns>
        ///-------------------------------------------------------------------------------------------------

        [OperationContract]
        [ServiceKnownType(typeof(CResult<CProfile>))]
        [ServiceKnownType(typeof(CResult<CContact>))]
        [ServiceKnownType(typeof(CResult<CUserPhone>))]
        [ServiceKnownType(typeof(CResult<CUserPresence>))]
        [ServiceKnownType(typeof(CResult<CConfigStandalone>))]
		CResult TWS_SetActiveProfile(string guidToken, string guidProfile);

        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Saves the profile. </summary>
        ///
        /// <param name="guidToken">    The unique identifier token. </param>
        /// <param name="profile">      The profile. </param>
        ///
        /// <returns>   A CResult. </returns>
        ///-------------------------------------------------------------------------------------------------

        [OperationContract]
        CResult<CProfile> TWS_SaveProfile(string guidToken, CProfile profile);
		
		        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Deletes the profile. </summary>
        ///
        /// <param name="guidToken">    The unique identifier token. </param>
        /// <param name="guidProfile">  The unique identifier profile. </param>
        ///
        /// <returns>   A CResult. </returns>
        ///-------------------------------------------------------------------------------------------------

        [OperationContract]
        [ServiceKnownType(typeof(CResult<CProfile>))]
        [ServiceKnownType(typeof(CResult<CContact>))]
        [ServiceKnownType(typeof(CResult<CUserPhone>))]
        [ServiceKnownType(typeof(CResult<CUserPresence>))]
        [ServiceKnownType(typeof(CResult<CConfigStandalone>))]
		CResult TWS_DeleteProfile(string guidToken, string guidProfile);
		
        [OperationContract]
        CResult<CContact> TWS_SaveContact(string guidToken, CContact contact);
		
		        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Deletes the contact. </summary>
        ///
        /// <param name="guidToken">    The unique identifier token. </param>
        /// <param name="guidContact">  The unique identifier contact. </param>
        ///
        /// <returns>   A CResult. </returns>
        ///-------------------------------------------------------------------------------------------------

        [OperationContract]
        [ServiceKnownType(typeof(CResult<CProfile>))]
        [ServiceKnownType(typeof(CResult<CContact>))]
        [ServiceKnownType(typeof(CResult<CUserPhone>))]
        [ServiceKnownType(typeof(CResult<CUserPresence>))]
        [ServiceKnownType(typeof(CResult<CConfigStandalone>))]
		CResult TWS_DeleteContact(string guidToken, string guidContact);
		
		        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Gets the contacts by directory. </summary>
        ///
        /// <param name="guidToken">        The unique identifier token. </param>
        /// <param name="guidDirectory">    The unique identifier directory. </param>
        ///
        /// <returns>   The contacts by directory. </returns>
        ///-------------------------------------------------------------------------------------------------

        [OperationContract]
		CContact[] TWS_GetContactsByDirectory(string guidToken, string guidDirectory);
		
        [OperationContract]
		CContact[] TWS_GetPeopleByDirectory(string guidToken, string guidDirectory);
		
        [OperationContract]
        [ServiceKnownType(typeof(CResult<CProfile>))]
        [ServiceKnownType(typeof(CResult<CContact>))]
        [ServiceKnownType(typeof(CResult<CUserPhone>))]
        [ServiceKnownType(typeof(CResult<CUserPresence>))]
        [ServiceKnownType(typeof(CResult<CConfigStandalone>))]
		CResult TWS_SetUserCulture(string guidToken, string newCulture);
		
		        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Sets a user device password. </summary>
        ///
        /// <param name="guidToken">        The unique identifier token. </param>
        /// <param name="deviceNumber">     The device number. </param>
        /// <param name="newPassword">      The new password. </param>
        ///
        /// <returns>   A CResult. </returns>
        ///-------------------------------------------------------------------------------------------------

        [OperationContract]
        [ServiceKnownType(typeof(CResult<CProfile>))]
        [ServiceKnownType(typeof(CResult<CContact>))]
        [ServiceKnownType(typeof(CResult<CUserPhone>))]
        [ServiceKnownType(typeof(CResult<CUserPresence>))]
        [ServiceKnownType(typeof(CResult<CConfigStandalone>))]
		CResult TWS_SetUserDevicePassword(string guidToken, string deviceNumber, string newPassword);
		        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Sets a user password. </summary>
        ///
        /// <param name="guidToken">        The unique identifier token. </param>
        /// <param name="newPassword">      The new password. </param>
        ///
        /// <returns>   A CResult. </returns>
        ///-------------------------------------------------------------------------------------------------

		[OperationContract]
        [ServiceKnownType(typeof(CResult<CProfile>))]
        [ServiceKnownType(typeof(CResult<CContact>))]
        [ServiceKnownType(typeof(CResult<CUserPhone>))]
        [ServiceKnownType(typeof(CResult<CUserPresence>))]
        [ServiceKnownType(typeof(CResult<CConfigStandalone>))]
		CResult TWS_SetUserPassword(string guidToken, string newPassword);
		
        [OperationContract]
        [ServiceKnownType(typeof(CResult<CProfile>))]
        [ServiceKnownType(typeof(CResult<CContact>))]
        [ServiceKnownType(typeof(CResult<CUserPhone>))]
        [ServiceKnownType(typeof(CResult<CUserPresence>))]
        [ServiceKnownType(typeof(CResult<CConfigStandalone>))]
		CResult TWS_SetUserPresence(string guidToken, CPresenceInfo presence);

		        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Sets a user picture 2. </summary>
        ///
        /// <param name="guidToken">    The unique identifier token. </param>
        /// <param name="picture">      The picture. </param>
        ///
        /// <returns>   A string. </returns>
        ///-------------------------------------------------------------------------------------------------

        [OperationContract]
        string TWS_SetUserPicture2(string guidToken, CContactPicture picture);
        		        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Sets a user picture. </summary>
        ///
        /// <param name="guidToken">    The unique identifier token. </param>
        /// <param name="picture">      The picture. </param>
        ///
        /// <returns>   A string. </returns>
        ///-------------------------------------------------------------------------------------------------

        [OperationContract]  
        string TWS_SetUserPicture(string guidToken, byte[] picture);
		
		        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Sets a contact picture. </summary>
        ///
        /// <param name="guidToken">    The unique identifier token. </param>
        /// <param name="guidContact">  The unique identifier contact. </param>
        /// <param name="pictureData">  Information describing the picture. </param>
        /// <param name="format">       Describes the format to operate on. </param>
        ///
        /// <returns>   A string. </returns>
        ///-------------------------------------------------------------------------------------------------

        [OperationContract]
		string TWS_SetContactPicture(string guidToken, string guidContact, byte[] pictureData, string format);

		        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Gets the pictures. </summary>
        ///
        /// <param name="guidToken">    The unique identifier token. </param>
        /// <param name="guidPerson">   The unique identifier person. </param>
        ///
        /// <returns>   The pictures. </returns>
        ///-------------------------------------------------------------------------------------------------

        [OperationContract]
		CContactPicture[] TWS_GetPictures(string guidToken, string guidPerson);

        [OperationContract]
        [ServiceKnownType(typeof(CResult<CProfile>))]
        [ServiceKnownType(typeof(CResult<CContact>))]
        [ServiceKnownType(typeof(CResult<CUserPhone>))]
        [ServiceKnownType(typeof(CResult<CUserPresence>))]
        [ServiceKnownType(typeof(CResult<CConfigStandalone>))]
		CResult TWS_SetDefaultPhone(string guidToken, string guidPerson, string defaultPhoneKey);
		        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Gets the collaboration infos. </summary>
        ///
        /// <param name="guidToken">    The unique identifier token. </param>
        ///
        /// <returns>   The collaboration infos. </returns>
        ///-------------------------------------------------------------------------------------------------

        [OperationContract]
		CCollaborationInfos[] TWS_GetCollaborationInfos(string guidToken);
		
		        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Sets a collaboration infos. </summary>
        ///
        /// <param name="guidToken">            The unique identifier token. </param>
        /// <param name="collaborationInfos">   Information describing the collaboration. </param>
        ///
        /// <returns>   A CResult. </returns>
        ///-------------------------------------------------------------------------------------------------

        [OperationContract]
        [ServiceKnownType(typeof(CResult<CProfile>))]
        [ServiceKnownType(typeof(CResult<CContact>))]
        [ServiceKnownType(typeof(CResult<CUserPhone>))]
        [ServiceKnownType(typeof(CResult<CUserPresence>))]
        [ServiceKnownType(typeof(CResult<CConfigStandalone>))]
		CResult TWS_SetCollaborationInfos(string guidToken, CCollaborationInfos collaborationInfos);
		
        [OperationContract]
		CContactsList TWS_SaveContactsList(string guidToken, CContactsList contactsList);
		[OperationContract]
		CContactsList[] TWS_SaveContactsLists(string guidToken, CContactsList[] contactsLists);
		
        [OperationContract]
        [ServiceKnownType(typeof(CResult<CProfile>))]
        [ServiceKnownType(typeof(CResult<CContact>))]
        [ServiceKnownType(typeof(CResult<CUserPhone>))]
        [ServiceKnownType(typeof(CResult<CUserPresence>))]
        [ServiceKnownType(typeof(CResult<CConfigStandalone>))]
		CResult TWS_DeleteContactsLists(string guidToken, string[] guidsContactsLists);
		
        [OperationContract]
        [ServiceKnownType(typeof(CResult<CProfile>))]
        [ServiceKnownType(typeof(CResult<CContact>))]
        [ServiceKnownType(typeof(CResult<CUserPhone>))]
        [ServiceKnownType(typeof(CResult<CUserPresence>))]
        [ServiceKnownType(typeof(CResult<CConfigStandalone>))]
		CResult TWS_SetContactsListsPositions(string guidToken, string[] orderedGuidsContactsLists);

		        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Gets a public contacts lists. </summary>
        ///
        /// <param name="guidToken">    The unique identifier token. </param>
        ///
        /// <returns>   The public contacts lists. </returns>
        ///-------------------------------------------------------------------------------------------------

        [OperationContract]
		CContactsList[] TWS_GetPublicContactsLists(string guidToken);
		        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Gets the peoples by contacts list. </summary>
        ///
        /// <param name="guidToken">            The unique identifier token. </param>
        /// <param name="guidContactsList">     The unique identifier contacts list. </param>
        ///
        /// <returns>   The peoples by contacts list. </returns>
        ///-------------------------------------------------------------------------------------------------

        [OperationContract]
		CContact[] TWS_GetPeopleByContactsList(string guidToken, string guidContactsList);
		
        [OperationContract]
		CContact TWS_AddPersonToContactsList(string guidToken, string guidContactsList, string guidPerson);
		
        [OperationContract]
		CContact TWS_SetPersonContactsLists(string guidToken, string[] guidContactsLists, string guidPerson);
		
        [OperationContract]
		CContact[] TWS_SetPersonsContactsLists(string guidToken, string[] guidContactsLists, string[] guidPersons);
		
        [OperationContract]
		CContact[] TWS_AddPersonsInContactsLists(string guidToken, string[] guidContactsLists, string[] guidPersons);
		
        [OperationContract]
		int TWS_RemovePersonFromContactsList(string guidToken, string guidContactsList, string guidPerson);

                        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Saves a person contact's default phone. </summary>
        ///
        /// <param name="guidToken">    The unique identifier token. </param>
        /// <param name="guidPerson">   The unique identifier person. </param>
        /// <param name="defaultPhone"> The default phone. </param>
        ///
        /// <returns>   An int. </returns>
        ///-------------------------------------------------------------------------------------------------
        
        [OperationContract]
		int TWS_SavePersonDefaultPhone(string guidToken, string guidPerson, string defaultPhone);
		
        		        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Saves a person display name. </summary>
        ///
        /// <param name="guidToken">    The unique identifier token. </param>
        /// <param name="guidPerson">   The unique identifier person. </param>
        /// <param name="displayName">  Display name. </param>
        ///
        /// <returns>   An int. </returns>
        ///-------------------------------------------------------------------------------------------------

        [OperationContract]
		int TWS_SavePersonDisplayName(string guidToken, string guidPerson, string displayName);

		        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Searches people. </summary>
        ///
        /// <param name="guidToken">    The unique identifier token. </param>
        /// <param name="search">       The search. </param>
        ///
        /// <returns>   The found people. </returns>
        ///-------------------------------------------------------------------------------------------------

        [OperationContract]
		CSearchResult TWS_SearchPeople(string guidToken, string search);
		        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Searches people in the given directories. </summary>
        ///
        /// <param name="guidToken">        The unique identifier token. </param>
        /// <param name="search">           The search. </param>
        /// <param name="guidsDirectories"> The unique identifiers of the directories. </param>
        ///
        /// <returns>   The found people. </returns>
        ///-------------------------------------------------------------------------------------------------

        [OperationContract]
		CSearchResult TWS_SearchPeopleAdvanced(string guidToken, string search, string[] guidsDirectories);
		
        		        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Gets a person. </summary>
        ///
        /// <param name="guidToken">    The unique identifier token. </param>
        /// <param name="guidPerson">   The unique identifier person. </param>
        ///
        /// <returns>   The person. </returns>
        ///-------------------------------------------------------------------------------------------------

        [OperationContract]
		CContact TWS_GetPerson(string guidToken, string guidPerson);
		
		        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Gets the peoples. </summary>
        ///
        /// <param name="guidToken">    The unique identifier token. </param>
        /// <param name="guidsPeople">  List of unique identifier peoples. </param>
        ///
        /// <returns>   The peoples. </returns>
        ///-------------------------------------------------------------------------------------------------

        [OperationContract]
		CContact[] TWS_GetPeople(string guidToken, string[] guidsPeople);
		
        [OperationContract]
		CUserPhone[] TWS_GetUserPhones(string guidToken);
        
        [OperationContract]
        CResult<CUserPhone> TWS_SaveUserPhone(string guidToken, CUserPhone userPhone);
		
        [OperationContract]
        [ServiceKnownType(typeof(CResult<CProfile>))]
        [ServiceKnownType(typeof(CResult<CContact>))]
        [ServiceKnownType(typeof(CResult<CUserPhone>))]
        [ServiceKnownType(typeof(CResult<CUserPresence>))]
        [ServiceKnownType(typeof(CResult<CConfigStandalone>))]
		CResult TWS_DeleteUserPhone(string guidToken, string guidUserPhone);
        [OperationContract]
        CNotification[] TWS_GetMyNotifications(string guidToken);
        [OperationContract]
        CDocument[] TWS_GetNewDocuments(string guidToken);
        [OperationContract]
        CNotification[] TWS_GetNotificationViews(string guidUser);
        [OperationContract]
        [ServiceKnownType(typeof(CResult<CProfile>))]
        [ServiceKnownType(typeof(CResult<CContact>))]
        [ServiceKnownType(typeof(CResult<CUserPhone>))]
        [ServiceKnownType(typeof(CResult<CUserPresence>))]
        [ServiceKnownType(typeof(CResult<CConfigStandalone>))]
        CResult TWS_AcknowledgeNotifications(string guidToken, string[] guidsNotifications);
        [OperationContract]
        [ServiceKnownType(typeof(CResult<CProfile>))]
        [ServiceKnownType(typeof(CResult<CContact>))]
        [ServiceKnownType(typeof(CResult<CUserPhone>))]
        [ServiceKnownType(typeof(CResult<CUserPresence>))]
        [ServiceKnownType(typeof(CResult<CConfigStandalone>))]
        CResult TWS_SendNotification(string guidToken, CNotification notification, bool includeOwner);
        [OperationContract]
        CUserPresence[] TWS_GetUserPresences(string guidToken);
        [OperationContract]
        CResult<CUserPresence> TWS_SaveUserPresence(string guidToken, CUserPresence userPresence);
        
        [OperationContract]
        [ServiceKnownType(typeof(CResult<CProfile>))]
        [ServiceKnownType(typeof(CResult<CContact>))]
        [ServiceKnownType(typeof(CResult<CUserPhone>))]
        [ServiceKnownType(typeof(CResult<CUserPresence>))]
        [ServiceKnownType(typeof(CResult<CConfigStandalone>))]
        CResult TWS_DeleteUserPresences(string guidToken, string[] guidsUserPresences);
        
        /// <summary>
        /// Check if a user is authorized to get the call log of a specific person
        /// </summary>
        /// <param name="guidUserRequester">
        /// The unique identifiant of the user to check.
        /// </param>
        /// <param name="guidPerson">
        /// The unique identifiant of the person.
        /// </param>
        [OperationContract]
        bool TWS_IsUserAuthorizedToCallLog(string guidUserRequester, string guidPerson);

        /// <summary>
        /// Save a configuration 
        /// </summary>
        /// <param name="config">
        /// The configuration we want to save 
        /// </param>
        [OperationContract]
        CResult<CConfigStandalone> TWS_SaveConfigStandalone(CConfigStandalone config);

        /// <summary>
        /// Retrieve the configuration for the server
        /// </summary>
        [OperationContract]
        CConfigStandalone TWS_GetConfigStandalone();
    }
}
