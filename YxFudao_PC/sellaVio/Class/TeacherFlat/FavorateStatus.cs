namespace sellaVio.Class.TeacherFlat
{
    /// <summary>
    /// Favourite flag for one item. Note that id is a single char.
    /// </summary>
    public class FavorateStatus
    {
        public char id;
        public bool isFavorite;

    }
}
