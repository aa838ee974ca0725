/*
 * The codes LinkInfoExchange stores: the exchange type and a yes/no flag.
 */
namespace Model.Client
{
    public enum LinkExchangeType { Mutual = 1, OneWay = 2 }

    public enum Status { No = 0, Yes = 1 }
}
