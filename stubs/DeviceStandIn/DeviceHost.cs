// A stand-in for the multifunction device (not the device's own code): the SOAP server on 127.0.0.1.
using System;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel.Channels;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using SoapCore;
using SoapCore.Extensibility;

namespace DeviceStandIn
{
    /// <summary>Starts the device: HTTP on the options' port and HTTPS on theirs, each serving both devices' paths.</summary>
    public static class DeviceHost
    {
        public const string HpPath = "/ws/sellelor_settings";
        public const string SePath = "/ws/km-wsdl/security/authentication_authorization";

        public static async Task<WebApplication> StartAsync(DeviceOptions options)
        {
            WebApplicationBuilder builder = WebApplication.CreateBuilder();
            builder.Logging.ClearProviders();
            X509Certificate2 certificate = CreateCertificate();
            builder.WebHost.ConfigureKestrel(kestrel =>
            {
                kestrel.Listen(IPAddress.Loopback, options.Port);
                foreach (int port in options.HttpsPorts)
                {
                    kestrel.Listen(IPAddress.Loopback, port, listen => listen.UseHttps(certificate));
                }
            });
            builder.Services.AddSoapCore();
            builder.Services.AddHttpContextAccessor();
            builder.Services.AddSingleton(options);
            builder.Services.AddSingleton<DeviceState>();
            builder.Services.AddSingleton<HpDevice>();
            builder.Services.AddSingleton<SeDevice>();
            builder.Services.AddSingleton<IFaultExceptionTransformer, DeviceState.FaultTransformer>();
            builder.Services.AddSoapMessageInspector(new DeviceState.TokenInspector(new HttpContextAccessor()));

            WebApplication app = builder.Build();
            SoapEncoderOptions encoder = new SoapEncoderOptions { MessageVersion = MessageVersion.Soap12WSAddressing10 };
            ((IApplicationBuilder)app).UseSoapEndpoint<HpDevice>(HpPath, encoder, SoapSerializer.XmlSerializer);
            ((IApplicationBuilder)app).UseSoapEndpoint<SeDevice>(SePath, encoder, SoapSerializer.XmlSerializer);
            await app.StartAsync();
            return app;
        }

        private static X509Certificate2 CreateCertificate()
        {
            using (RSA rsa = RSA.Create(2048))
            {
                CertificateRequest request = new CertificateRequest("CN=127.0.0.1", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                using (X509Certificate2 cert = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1)))
                {
                    return X509CertificateLoader.LoadPkcs12(cert.Export(X509ContentType.Pfx), null);
                }
            }
        }
    }
}
