namespace sellaVio.Class.TeacherFlat
{
    /// <summary>
    /// Favourite flag for one item.
    /// </summary>
    public class FavorateStatus
    {
        public string id;
        public bool isFavorite;

    }
}
