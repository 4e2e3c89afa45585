/*
 * Prints what ConnectionFailure.Describe returns for three failures, run as a file-based program
 * against the library project.
 */
#:project ../src/CoArtDexLegacy.csproj
using System;
using System.IO;
using System.Security.Authentication;
using CoArtDexLegacy;

Console.WriteLine(ConnectionFailure.Describe(new TimeoutException("连接超时")));
Console.WriteLine(ConnectionFailure.Describe(new IOException("读取失败", new AuthenticationException())));
Console.WriteLine(ConnectionFailure.Describe(new EndOfStreamException()));
