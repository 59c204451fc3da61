/*
 * Holds a single token string, exposed through the token property.
 */
namespace YxFudao_PC.SynerelApi
{
    public class MessageToken
    {
        private string _token;
        public string token { get => _token; set => _token = value; }
    }
}
