/*
 * Callback signatures for clicking a chat user and for sending text, an image path, or a titled
 * resource URL.
 */
using System.Windows.Forms;
using YxFudao_PC.Model;


namespace YxFudao_PC.ComponentV2.IM
{
    public delegate void UserItemClickDlg(ChatUserData user);

    public delegate void SendTextDlg(string name,string message);

    public delegate void SendImageDlg(string name,string path);

    public delegate void SendResDlg(string name, string title,string url, bool isimage);
}
