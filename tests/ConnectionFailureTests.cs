/*
 * Pins down how Describe classifies exceptions: an authentication or trust failure anywhere in the
 * inner chain takes precedence; otherwise only the outermost type picks the message, and some
 * messages end with that type's name.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Authentication;
using System.Threading.Tasks;
using Xunit;
using static CoArtDexLegacy.ConnectionFailure;

namespace CoArtDexLegacy
{
    public class ConnectionFailureTests
    {
        [Fact]
        public void ClosingMessageNamesTheType()
        {
            Assert.Equal("连接已关闭，将重试（IOException）。", Describe(new IOException()));
        }

        [Fact]
        public void SecureFailureAnywhereInTheChainWins()
        {
            // The authentication error sits two levels deep under a timeout, yet it still selects
            // the secure-connection text.
            var deep = new TimeoutException("t", new IOException("i", new AuthenticationException()));
            Assert.StartsWith("安全连接", Describe(deep));
            Assert.StartsWith("安全连接", Describe(new WebException("w", WebExceptionStatus.TrustFailure)));
            Assert.StartsWith("安全连接", Describe(new WebException("w", WebExceptionStatus.SecureChannelFailure)));
            Assert.Contains("（WebException）", Describe(new WebException("w", WebExceptionStatus.ConnectFailure)));
        }

        [Fact]
        public void OnlyTheOutermostTypeCounts()
        {
            // A bare timeout returns its own message unchanged.
            Assert.Equal("等待超时", Describe(new TimeoutException("等待超时")));
            // The inner timeout is ignored, because the outer IOException decides.
            Assert.Contains("（IOException）", Describe(new IOException("i", new TimeoutException("t"))));
            Assert.Contains("格式异常", Describe(new InvalidDataException()));
            Assert.Contains("被取消", Describe(new TaskCanceledException()));
        }
    }
}
