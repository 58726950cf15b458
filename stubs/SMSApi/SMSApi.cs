// ZASTĘPNIK (stand-in) klienta bramki SMS: pakiet klienta bramki nie jest dostępny w rejestrze,
// a bramka nie jest osiągalna. Zawiera tylko elementy wywoływane przez F_Main. Execute odrzuca
// pusty token, treść lub odbiorcę wyjątkiem, a w przeciwnym razie dopisuje wiadomość
// (odbiorca, nadawca, treść) do pliku skrzynki nadawczej: ścieżka ze zmiennej środowiskowej
// SMSAPI_OUTBOX, domyślnie sms_outbox.txt obok programu.
using System;
using System.IO;
using System.Text;
using SMSApi.Api.Action;

namespace SMSApi.Api
{
    public interface IClient
    {
        string Token { get; }
    }

    public class ClientOAuth : IClient
    {
        public ClientOAuth(string token)
        {
            Token = token;
        }

        public string Token { get; private set; }
    }

    public class SMSFactory
    {
        private readonly IClient client;

        public SMSFactory(IClient client)
        {
            this.client = client;
        }

        public SMSSend ActionSend()
        {
            return new SMSSend(client);
        }
    }
}

namespace SMSApi.Api.Action
{
    public class SMSSend
    {
        private readonly IClient client;
        private string partner, text, to, sender;

        internal SMSSend(IClient client)
        {
            this.client = client;
        }

        public SMSSend SetPartner(string partner) { this.partner = partner; return this; }
        public SMSSend SetText(string text) { this.text = text; return this; }
        public SMSSend SetTo(string to) { this.to = to; return this; }
        public SMSSend SetSender(string sender) { this.sender = sender; return this; }

        /// <summary>
        /// Wysyła wiadomość: dopisuje wiersz "odbiorca TAB nadawca TAB treść" do skrzynki nadawczej.
        /// </summary>
        public void Execute()
        {
            if (client == null || string.IsNullOrEmpty(client.Token))
                throw new InvalidOperationException("Brak tokenu autoryzacji");
            if (string.IsNullOrEmpty(text))
                throw new ArgumentException("Pusta treść wiadomości");
            if (string.IsNullOrEmpty(to))
                throw new ArgumentException("Brak odbiorcy wiadomości");

            string outbox = Environment.GetEnvironmentVariable("SMSAPI_OUTBOX");
            if (string.IsNullOrEmpty(outbox))
                outbox = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sms_outbox.txt");
            File.AppendAllText(outbox, to + "\t" + (sender ?? string.Empty) + "\t" + text.Replace("\r", "").Replace("\n", "\\n") + Environment.NewLine, Encoding.UTF8);
        }
    }
}
