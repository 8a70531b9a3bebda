using System.Globalization;
using System.Threading;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.Resources;
using Xunit;

namespace Dalnoro.Tests.SharedConcepts
{
    public class ErrorMessageResourcesTests
    {
        [Fact]
        public void StatusCodesShowTheirMessageOrElseTheirName()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // The invariant culture picks the default resource text. The old culture is restored
            // in finally, so other tests keep theirs.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                Assert.Equal("Can't change another user's password",
                    ErrorMessageResourcesHelper.GetMessageFromResource(OperationResultStatus.AccountingStatusCanNotChangeAnotherUserPassword));
                // A code whose text is not in these parts shows its name.
                Assert.Equal("NotificationStatusNotificationNotFoundOrYouAreNotAuthorizedToAccessIt",
                    ErrorMessageResourcesHelper.GetMessageFromResource(OperationResultStatus.NotificationStatusNotificationNotFoundOrYouAreNotAuthorizedToAccessIt));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
