-- Example rows for the schema (stubs/PVConnectorLib/schema.sql): a firm in kelsys.firmy with its
-- databases, the user, contacts, event types and texts. psql -v user=LOGIN -f example/data.sql
insert into kelsys.firmy (cnazev, cdatabase, cdatabasedoc, lsystem, laktivni) values
    ('Stavební agenda', 'agenda', 'agendadoc', 0, 1),
    ('Účetní agenda', 'agenda2', '', 0, 1),
    ('Systém', 'kelsys', '', 1, 1),
    ('Stará agenda', 'stara', '', 0, 0);
insert into kelsys.uzivatel (iuzivatelid, clogin, ccis_osobaid) values (1, :'user', 'OS01');
insert into agenda.adresa (iadresakey, czkratka, cobchnazev, cmail, cemailupom) values
    (1, 'NOVAK', 'Novák stavby s.r.o.', 'info@novak-stavby.example', 'obchod@novak-stavby.example'),
    (2, 'KRAL', 'Král a syn', 'kral@kral.example', '');
insert into agenda.koncodbe (ikoncodbekey, czkratka, codberkid, cnazev, cemailupom) values
    (1, 'NOVAK', '01', 'Pobočka Brno', 'brno@novak-stavby.example');
insert into agenda.kontakt (ikontaktkey, czkratka, codberkid, ckontaktid, ctitulpred, cjmeno, cprijmeni, cmail, lposta) values
    (1, 'NOVAK', '01', 'K001', 'Ing.', 'Jan', 'Novák', 'jan.novak@novak-stavby.example', 1),
    (2, 'KRAL', '', 'K002', '', 'Petr', 'Král', 'petr@kral.example', 1);
insert into agenda.cis_udalostityp (ccis_udalostitypid, cnazev) values ('EMAIL', 'Přijatý e-mail'), ('ODESL', 'Odeslaný e-mail');
insert into agenda.rozesilkah (crozesilkaid, cnazev) values ('NOVINKY', 'Novinky');
insert into agenda.texty (itextykey, cklic, cnazev, mtext) values
    (1, 'UDALOSTI', 'Přijato', 'Přijato e-mailem dne <<goapp.ddnes>>.'),
    (2, 'UDALOSTI', 'Vyřízeno', 'Vyřízeno.');
insert into agenda.parametry (cnazev, cmodul, lhodnota) values ('lAttachMN', 'XX', 1);
