# Stand-in for the Gerente Rural web services (the real ones can't be had here), with a small data set in memory.
import http.server, json, sys

fazendas = grupos = motoristas = clientes = [{}, {}]
anos = [{'anoFormatado': '2024/2025'}, {'anoFormatado': '2025/2026'}]
lavouras = [{'id': 1, 'idAnoAgricola': 1, 'idFazenda': 1}, {'id': 2, 'idAnoAgricola': 2, 'idFazenda': 1}]
itens = [{'idGrupoDeEstoque': 1}, {'idGrupoDeEstoque': 2}]
balancas = [{'id': 1, 'nome': 'Balança 1', 'idEmpresa': 1, 'numeroDoUltimoTicket': 40, 'usuarios': [1, 2], 'lavouras': [1]},
            {'id': 2, 'nome': 'Balança 2', 'idEmpresa': 2, 'numeroDoUltimoTicket': 7, 'usuarios': [1], 'lavouras': [2],
             'nomeDoUsuarioBloqueador': 'Ana'}]
pesagens = [{'id': 1, 'idBalanca': 1, 'dataEHora': '2026-01-05T08:00:00'}]
empresas = [{'razaoSocial': 'Sementes Sul'}, {'razaoSocial': 'Agro Norte'}]


def ListaAnosAgricolas(sessionId): return anos
def ListaFazendas(sessionId): return fazendas
def ListaGruposDeEstoque(sessionId): return grupos
def ListaItensDeEstoque(sessionId): return itens
def ListaMotoristas(sessionId): return motoristas
def ListaClientesFornecedores(sessionId): return clientes
def Empresas(): return empresas
def ConsultaRelatorioDeEstoque(idGrupoDeEstoque): return {'itens': [i for i in itens if i['idGrupoDeEstoque'] == idGrupoDeEstoque]}
def ConsultaLavouraProxy(sessionId, idLavoura): return next(l for l in lavouras if l['id'] == idLavoura)
def LavourasParaPesagem(idBalanca): return [l for l in lavouras if l['id'] in ConsultaBalanca('', idBalanca)['lavouras']]
def ListaBalancasAutorizadas(sessionId, idUsuario): return [b for b in balancas if idUsuario in b['usuarios']]
def ConsultaBalanca(sessionId, idBalanca): return next(b for b in balancas if b['id'] == idBalanca)
def BalancaBloqueada(sessionId, idBalanca): return 'nomeDoUsuarioBloqueador' in ConsultaBalanca(sessionId, idBalanca)
def ConsultaPesagem(sessionId, idPesagem): return next(p for p in pesagens if p['id'] == idPesagem)


def ListaLavourasProxy(sessionId, idsAnosAgricolas, idsFazendas):
    return [l for l in lavouras if l['idAnoAgricola'] in idsAnosAgricolas and l['idFazenda'] in idsFazendas]


def ListaPesagensProxy(sessionId, idBalanca, dataInicial, dataFinal):
    return [p for p in pesagens if p['idBalanca'] == idBalanca and dataInicial[:10] <= p['dataEHora'][:10] <= dataFinal[:10]]


def SalvaPesagem(sessionId, pesagem):
    if pesagem['id'] == 0:
        balanca = ConsultaBalanca(sessionId, pesagem['idBalanca'])
        balanca['numeroDoUltimoTicket'] += 1
        pesagem.update(id=max(p['id'] for p in pesagens) + 1, numeroDoTicket=balanca['numeroDoUltimoTicket'],
                       idEmpresa=balanca['idEmpresa'])
    pesagens[:] = [p for p in pesagens if p['id'] != pesagem['id']] + [pesagem]
    return pesagem


class Servico(http.server.BaseHTTPRequestHandler):
    def responde(self, nome, *args, **kwargs):
        try:
            corpo = json.dumps(globals()[nome](*args, **kwargs)).encode()
        except Exception as erro:
            return self.send_error(500, repr(erro))
        self.send_response(200)
        self.end_headers()
        self.wfile.write(corpo)

    def do_GET(self):
        partes = self.path.split('/')
        if partes[-1].isdigit():
            return self.responde(partes[-2], int(partes[-1]))
        self.responde(partes[-1])

    def do_POST(self):
        self.responde(self.path.split('/')[-1], **json.loads(self.rfile.read(int(self.headers['Content-Length']))))


servidor = http.server.HTTPServer(('127.0.0.1', int(sys.argv[1]) if len(sys.argv) > 1 else 0), Servico)
print(servidor.server_address[1], flush=True)
servidor.serve_forever()
