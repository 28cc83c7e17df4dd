/*
 * Xunit tests checking that a subclass gets credentials only through OnGetCRMCredentials handlers.
 * With no handler the name stays empty. Adding and then removing a handler switches its value in
 * and out, and a handler that sets the cancel flag makes the result null.
 */
using System;
using CRMAnnotationBase;
using Xunit;

public class ChildAnnotation : AnnotationBase
{
    public override string CreateAnnotation(string srvURL1, string srvURL2, string orgName, string filePath, string entityName, Guid entityID)
    {
        CRMAuthData aData = new CRMAuthData();
        GetCRMCredentials(aData);
        return (aData.requestCanceledByUser ? null : aData.userName + "@" + orgName);
    }
}

public class AnnotationBaseTests
{
    private static string Create(AnnotationBase ann)
    {
        return (ann.CreateAnnotation("a", "b", "org", "f", "e", Guid.Empty));
    }

    [Fact]
    public void CredentialsComeFromListeners()
    {
        AnnotationBase ann = new ChildAnnotation();
        // With no handler attached, the name adds nothing, so only "@org" remains.
        Assert.Equal("@org", Create(ann));
        GetCRMCredentialsEvent fill = delegate (CRMAuthData d) { d.userName = "u"; };
        ann.OnGetCRMCredentials += fill;
        Assert.Equal("u@org", Create(ann));
        ann.OnGetCRMCredentials -= fill;
        Assert.Equal("@org", Create(ann));
        ann.OnGetCRMCredentials += delegate (CRMAuthData d) { d.requestCanceledByUser = true; };
        Assert.Null(Create(ann));
    }

    [Fact]
    public void BaseCreateAnnotationReturnsNull()
    {
        // The base class's own CreateAnnotation is expected to give null.
        Assert.Null(Create(new AnnotationBase()));
    }
}
