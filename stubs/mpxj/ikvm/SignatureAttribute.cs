// Stand-in for IKVM's Signature attribute: the Java generic signature of a member.
namespace IKVM.Attributes
{
    [System.AttributeUsage(System.AttributeTargets.All)]
    public sealed class SignatureAttribute : System.Attribute
    {
        public SignatureAttribute(string signature)
        {
            this.signature = signature;
        }

        public string signature { get; private set; }
    }
}
