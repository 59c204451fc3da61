/*
 * Callback signature for an item click, passing the item's name and its attached data.
 */
namespace YxFudao_PC.Component
{
    public delegate void ItemClickHandle(string itemName, object itemData);
}
