/*
 * Keeps an in-memory table of active sessions, keyed by session ID, in one shared instance. It
 * records when sessions start and end as user activity rows through AccountComponent. AddSession
 * and UpdateSession fill new sessions from cached user data. RemoveSession saves elapsed time and
 * logs the end before dropping an entry, and BulkRemove removes each session a filter matches.
 * Most public calls then sweep idle sessions through RemoveUnusedSessions and
 * CheckAndRemoveSessions, and every public method logs and swallows exceptions.
 */
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Dalnoro.HelperAndUtilities;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using ServiceShared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace Dalnoro.Business.Shared.Cache
{
	public partial class SessionTracker
	{
		#region Properties & Fields
		/// <summary>
		/// Maps session ID to session; every write in this file happens while objLock is held.
		/// </summary>
		private readonly Dictionary<string, DtoSession> dictionary = new Dictionary<string, DtoSession>();
		private readonly object objLock = new object();		// Dictionary thread safe
		/// <summary>
		/// Re-mapped from OperationContext.Current on every read, so each use reflects the request
		/// running on the calling thread.
		/// </summary>
		private SharedParameters sharedParameters => global::Dalnoro.ExternalResouces.MappingConfiguration.Mapper.Map<SharedParameters>(OperationContext.Current);
		#endregion


		#region Constructor
		private SessionTracker()
		{
		}

		/// <summary>
		/// Private constructor plus this static field make Instance the single shared tracker.
		/// </summary>
		private static readonly SessionTracker instance = new SessionTracker();

		public static SessionTracker Instance => instance;
		#endregion

		#region Methods
		public void AddSession(DtoSession session, bool shouldRemoveUnusedSessions = true)
		{
			try
			{
				lock (objLock)
				{
					if (ProcessSessionForAdd(session))
					{
						// Indexer assignment overwrites an entry with the same ID instead of
						// throwing as Add would.
						dictionary[session.SessionID] = session;

						var createSessionUserActivity = new UserActivity();
						createSessionUserActivity.FillInsertInformation("SessionTracker/AddSession");
						createSessionUserActivity.AddMessage("ایجاد نشست جدید برای کاربر " + session.DisplayName);
						createSessionUserActivity.AdditionalInfo = "مشاهده تاریخچه برای اطلاعات بیشتر";
						createSessionUserActivity.ImageFormat = StaticValues.ImageFormatForLogs;
						// Passing true credits the activity to the caller's user name when one is
						// present.
						ProcessUserActivity(createSessionUserActivity, shouldShowNotification: true);
					}
				}

				// Runs after the lock is released; the sweep takes the lock again inside
				// RemoveSession for each expired session.
				if (shouldRemoveUnusedSessions)
					RemoveUnusedSessions();
			}
			catch (Exception ex)
			{
				Dalnoro.ExceptionHandling.Exception.LogError(ex, "Error while add session");
			}
		}

		public void RemoveSession(string sessionId, bool removeByUser)
		{
			try
			{
				lock (objLock)
				{
					if (dictionary.ContainsKey(sessionId))
					{
						var session = dictionary[sessionId];
						// Duration is saved before the entry leaves the table and counts from the
						// session's LoginTime.
						SaveSessionTime(session);

						var removeSessionUserActivity = new UserActivity();
						removeSessionUserActivity.FillInsertInformation($"SessionTracker/{(removeByUser ? "RemoveSession" : "CheckAndRemoveSessions")}");
						// A user removal names the acting user; an automatic removal states expiry
						// as the reason instead.
						removeSessionUserActivity.AddMessage($"قطع نشست کاربر {session.DisplayName} {(removeByUser ? $"توسط {sharedParameters.UserDisplayName}" : "بدلیل منقضی شدن")}");
						removeSessionUserActivity.AdditionalInfo = "مشاهده تاریخچه برای اطلاعات بیشتر";
						removeSessionUserActivity.ImageFormat = StaticValues.ImageFormatForLogs;
						// Expiry removals pass false, so their activity falls back to the system
						// user name.
						ProcessUserActivity(removeSessionUserActivity, shouldShowNotification: removeByUser);

						dictionary.Remove(sessionId);
					}
				}
			}
			catch (Exception ex)
			{
				Dalnoro.ExceptionHandling.Exception.LogError(ex, "Error while remove session");
			}
		}

		public void BulkRemove(SessionFilter filter)
		{
			try
			{
				// Each RemoveSession takes the lock on its own, so the table can change between
				// removals.
				foreach (var session in GetSessions(filter))
					RemoveSession(session.SessionID, removeByUser: true);

				RemoveUnusedSessions();
			}
			catch (Exception ex)
			{
				Dalnoro.ExceptionHandling.Exception.LogError(ex, "Error while bulk remove sessions");
			}
		}

		public void UpdateSession(DtoSession session)
		{
			try
			{
				lock (objLock)
				{
					if (dictionary.ContainsKey(session.SessionID))
					{
						// Only the stored instance's timestamp is refreshed; the incoming session
						// object is not stored.
						dictionary[session.SessionID].LastRequestTime = DateTime.Now;
					}
					else
					{
						ProcessSessionForAdd(session, shouldUpdateOnlyLastRequestTime: true);
					}
				}

				RemoveUnusedSessions();
			}
			catch (Exception ex)
			{
				Dalnoro.ExceptionHandling.Exception.LogError(ex, "Error while update session");
			}
		}

		public void RemoveUnusedSessions()
		{
			try
			{
				var sessions = GetSessions(new SessionFilter() { ReturnOnlyFor = ReturnOnly.Unused });
				CheckAndRemoveSessions(sessions);
			}
			catch (Exception ex)
			{
				Dalnoro.ExceptionHandling.Exception.LogError(ex, "Error while remove unused sessions");
			}
		}

		private void CheckAndRemoveSessions(List<DtoSession> sessions)
		{
			try
			{
				foreach (var session in sessions)
				{
					var timeSpanPassed = DateTime.Now - session.LastRequestTime;

					// Strictly greater: with AllowedMaxIdle 30 and a last request at 10:00, a
					// check at 10:30 keeps the session, while one at 10:31 removes it.
					if (timeSpanPassed.TotalMinutes > session.AllowedMaxIdle)
						RemoveSession(session.SessionID, removeByUser: false);
				}
			}
			catch (Exception ex)
			{
				Dalnoro.ExceptionHandling.Exception.LogError(ex, "Error while check and remove session");
			}
		}

		private void ProcessUserActivity(UserActivity userActivity, bool shouldShowNotification)
		{
			// Falls back to StaticValues.SystemUserName when no notification is wanted or the
			// caller's name is null or empty.
			string userName = shouldShowNotification && !string.IsNullOrEmpty(sharedParameters.UserName) ? sharedParameters.UserName : StaticValues.SystemUserName;
			// Created before the try so the finally can dispose it whether or not the insert
			// throws.
			var accountComponent = AccountComponent.Create(null, sharedParameters);
			try
			{
				userActivity.UserName = userName;
				userActivity.ActivityType = DalnoroEnum.UserActivityType.Session;
				userActivity.OperationType = DalnoroEnum.OperationType.None;
				userActivity.Priority = DalnoroEnum.Priority.Normal;

				accountComponent.InsertUserActivity(userActivity);
			}
			finally
			{
				accountComponent?.Dispose();
			}
		}

		private void SaveSessionTime(DtoSession session)
		{
			var accountComponent = AccountComponent.Create(null, sharedParameters);
			try
			{
				var sessionTime = new DtoSessionTime();
				sessionTime.EmployeeID = session.EmployeeID;
				sessionTime.IPAddress = session.IPAddress;
				sessionTime.LoginTime = session.LoginTime;
				sessionTime.DisplayName = session.DisplayName;
				// The cast truncates minutes toward zero, so 90.7 minutes is stored as 90.
				sessionTime.Duration = (short)(DateTime.Now - session.LoginTime).TotalMinutes;

				accountComponent.InsertSessionTime(sessionTime);
			}
			finally
			{
				accountComponent?.Dispose();
			}
		}

		private bool ProcessSessionForAdd(DtoSession session)
		{
			try
			{
				// A true result means the session is not added to the table.
				if (ShouldFakeSessionByToken(session))
					return false;

				var cachedInfo = GetUserCache(session.UserID);

				// Users absent from DalnoroCacheManager are not tracked.
				if (cachedInfo == null)
					return false;

				FillSessionFromUserCache(session, cachedInfo);

				return true;
			}
			catch (Exception ex)
			{
				Dalnoro.ExceptionHandling.Exception.LogError(ex, "Error while process session for add");
			}

			return false;
		}

		private void FillSessionFromUserCache(DtoSession session, UserCache userCache)
		{
			try
			{
				session.DisplayName = userCache.DisplayName;
				session.AllowedMaxIdle = userCache.IdleTime;
				// Both times start at addition, so idle time and saved duration count from here.
				session.LoginTime = DateTime.Now;
				session.LastRequestTime = DateTime.Now;

				if (session.EmployeeID != null)
				{
					var employeeCache = DalnoroCacheManager.Instance.GetEmployee(session.EmployeeID.Value);
					// SectionID becomes null when the employee is not found in the cache.
					session.SectionID = employeeCache != null ? (int?)employeeCache.SectionId : null;
				}
			}
			catch (Exception ex)
			{
				Dalnoro.ExceptionHandling.Exception.LogError(ex, "Error while fill session");
			}
		}

		private UserCache GetUserCache(Guid userId)
		{
			// Returns the first cached user with this ID, or null when none matches.
			return DalnoroCacheManager.Instance.Users.Where(x => x.UserId == userId).FirstOrDefault();
		}

		private bool ShouldFakeSessionByToken(DtoSession session)
		{
			// Returns true only with no user token, an ID not yet in the table, and a UserID other
			// than Guid.Empty.
			if (sharedParameters.UserToken == null)
			{
				if (!dictionary.ContainsKey(session.SessionID))
					return session.UserID != Guid.Empty;
			}

			return false;
		}
		#endregion
	}
}
