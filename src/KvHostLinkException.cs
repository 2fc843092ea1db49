/*
 * Declares a serializable exception type that adds no members to System.Exception, offering only
 * the standard message, inner-exception and serialization constructors.
 */
namespace KVStat
{
  [global::System.Serializable]
  public class KvHostLinkException : System.Exception
  {
    public KvHostLinkException() { }
    public KvHostLinkException(string message) : base(message) { }
    public KvHostLinkException(string message, System.Exception inner) : base(message, inner) { }
    protected KvHostLinkException(
    System.Runtime.Serialization.SerializationInfo info,
    System.Runtime.Serialization.StreamingContext context)
    : base(info, context) { }
  }
}
