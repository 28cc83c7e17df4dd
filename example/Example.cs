/*
 * Console demo that subclasses AnnotationBase, attaches a handler that fills the credentials from
 * a typed user name, and prints the resulting annotation text or "Canceled". The #:project
 * directive pulls in the library so this file runs alone.
 */
#:project ../src/CRMAnnotationBase
using System;
using CRMAnnotationBase;

public class ExampleAnnotation : AnnotationBase
{
    public override string? CreateAnnotation(string srvURL1, string srvURL2, string orgName, string filePath, string entityName, Guid entityID)
    {
        CRMAuthData aData = new CRMAuthData();
        GetCRMCredentials(aData);
        // A canceled request gives null; otherwise the user name, org, path, entity name and id
        // are joined with single spaces.
        return (aData.requestCanceledByUser ? null : string.Join(" ", aData.userName, orgName, filePath, entityName, entityID));
    }
}

public class Program
{
    public static void Main(string[] args)
    {
        AnnotationBase ann = new ExampleAnnotation();
        ann.OnGetCRMCredentials += delegate (CRMAuthData aData)
        {
            Console.Write("User: ");
            aData.userName = Console.ReadLine();
            // An empty line, or null at end of input, marks the request as canceled.
            aData.requestCanceledByUser = string.IsNullOrEmpty(aData.userName);
        };
        // Needs six arguments, the last a Guid string, which Guid.Parse rejects with an exception
        // if malformed.
        Console.WriteLine(ann.CreateAnnotation(args[0], args[1], args[2], args[3], args[4], Guid.Parse(args[5])) ?? "Canceled");
    }
}
