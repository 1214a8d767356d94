/*
 * Labels the three DNS record sections as int values 0, 1 and 2.
 */
namespace MelbeTra.DNS
{
    public enum AnswerType
    {
        Answers = 0x00000000,
        AuthoritativeNameservers = 0x00000001,
        AdditionalRecords = 0x00000002
    }
}
