/*
 * An empty abstract type that every node stores as its data; HomeAIObject is passed as one.
 */
namespace battleAI
{
    public abstract class AIDataObject
    {
        protected AIDataObject() { }
    }
}
