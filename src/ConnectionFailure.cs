/*
 * Turns a connection exception into a short display message. It searches the whole inner-exception
 * chain for TLS or certificate trust failures first, then matches only the outer exception's type,
 * falling back to a generic message naming that type.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Authentication;

namespace CoArtDexLegacy
{
    public static class ConnectionFailure
    {
        public static string Describe(Exception error)
        {
            for (var current = error; current != null; current = current.InnerException)
            {
                var web = current as WebException;
                if (current is AuthenticationException || (web != null &&
                    (web.Status == WebExceptionStatus.TrustFailure ||
                     web.Status == WebExceptionStatus.SecureChannelFailure)))
                {
                    return "安全连接验证失败，将重试；请检查系统时间、受信任证书和 TLS 支持。";
                }
            }
            // Only the outermost exception is tested from here on, so a timeout wrapped inside
            // another exception gets the generic message.
            if (error is TimeoutException) return error.Message;
            if (error is InvalidDataException) return "收到的服务消息格式异常，已断开并将重试。";
            if (error is OperationCanceledException) return "连接操作被取消，将重试。";
            return "连接已关闭，将重试（" + error.GetType().Name + "）。";
        }
    }
}
